/*
 * Builds a hex command text from a register number and a function choice, ending in a checksum
 * byte, and shows it in a read-only box. Every input change, leaving the number box, and the 计算
 * button all call refreshCommand, which recomputes the whole text from the current values.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;

    public class ModbusCalcForm : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbCommand;
        private System.Windows.Forms.ComboBox cbFunction;
        private System.Windows.Forms.Label lblRegister;
        private System.Windows.Forms.Label lblFunction;
        private System.Windows.Forms.Button btnCalc;
        private System.Windows.Forms.TextBox textBoxResult;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.NumericUpDown numRegister;

        public ModbusCalcForm() {
            InitializeComponent();

            this.cbFunction.SelectedIndex = 0;
            // Setting SelectedIndex above already ran refreshCommand; this fixed text then
            // replaces that result and stays until an input changes.
            this.textBoxResult.Text = "55 AA 00 00 00 06 11 ";
        }

        private void numRegister_ValueChanged(object sender, EventArgs e) {
            this.refreshCommand();
        }

        private void refreshCommand() {
            // The box allows 0, which gives -1 here and is clamped, so 0 and 1 produce the same
            // command.
            int reg = (int)this.numRegister.Value - 1; // 修改为从0开始变
            if (reg < 0)
                reg = 0;
            String s;
            // Registers are split into banks with a prefix digit and an offset inside the bank.
            // For example, 300 becomes offset 43 in bank 2, written "22B". Bank 4 starts at 769,
            // whose offset the byte cast gives; above 1024 it keeps only the low eight bits.
            if (reg < 256) {
                s = "1";
            } else if (reg < 512) {
                reg -= 256;
                s = "2";
            } else if (reg < 768) {
                reg -= 512;
                s = "3";
            } else {
                s = "4";
            }
            // Two hex digits of the offset follow the bank digit, so the text is three characters
            // long at this point.
            s += ((byte)reg).ToString("X2");

            if (this.cbFunction.SelectedIndex < 0) {
                this.textBoxResult.Text = "";
                return;
            }
            // The function is its list position in two hex digits, 00 to 03 for the four entries.
            s += this.cbFunction.SelectedIndex.ToString("X2");

            StringBuilder sb = new StringBuilder();
            // Splits the text into two-character groups from the left. The five-character text
            // always ends in a one-digit group; for example, "10000" gives "10 00 0 ".
            for (int i = 0; i < s.Length; i += 2) {
                sb.Append(s, i, Math.Min(2, s.Length - i));
                sb.Append(" ");
            }

            int sum = 0;
            // Checksum is the low byte of the sum of the ASCII codes of the hex text, not of the
            // byte values. For "100" + "00", the characters '1','0','0','0','0' sum to 241, giving
            // 0xF1.
            foreach (byte iiByte in Encoding.ASCII.GetBytes(s)) {
                sum += iiByte;
            }
            sb.Append(((byte)sum).ToString("X2"));

            this.textBoxResult.Text = sb.ToString();
        }

        private void cbFunction_SelectedIndexChanged(object sender, EventArgs e) {
            this.refreshCommand();
        }

        private void numRegister_Leave(object sender, EventArgs e) {
            // Leaving the number box recomputes through the function handler, the same as a list
            // change does.
            this.cbFunction_SelectedIndexChanged(sender, e);
        }

        private void btnCalc_Click(object sender, EventArgs e) {
            this.refreshCommand();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.gbCommand = new System.Windows.Forms.GroupBox();
            this.cbFunction = new System.Windows.Forms.ComboBox();
            this.lblRegister = new System.Windows.Forms.Label();
            this.lblFunction = new System.Windows.Forms.Label();
            this.btnCalc = new System.Windows.Forms.Button();
            this.textBoxResult = new System.Windows.Forms.TextBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.numRegister = new System.Windows.Forms.NumericUpDown();
            this.gbCommand.SuspendLayout();
            this.SuspendLayout();

            this.gbCommand.Controls.Add(this.lblRegister);
            this.gbCommand.Controls.Add(this.numRegister);
            this.gbCommand.Controls.Add(this.lblFunction);
            this.gbCommand.Controls.Add(this.cbFunction);
            this.gbCommand.Controls.Add(this.btnCalc);
            this.gbCommand.Controls.Add(this.lblResult);
            this.gbCommand.Controls.Add(this.textBoxResult);
            this.gbCommand.Location = new System.Drawing.Point(12, 12);
            this.gbCommand.Size = new System.Drawing.Size(360, 130);
            this.gbCommand.Text = "指令计算";

            this.lblRegister.AutoSize = true;
            this.lblRegister.Location = new System.Drawing.Point(12, 28);
            this.lblRegister.Text = "寄存器：";

            this.numRegister.Location = new System.Drawing.Point(80, 24);
            this.numRegister.Size = new System.Drawing.Size(100, 21);
            this.numRegister.Minimum = 0;
            this.numRegister.Maximum = 2048;
            this.numRegister.ValueChanged += new EventHandler(this.numRegister_ValueChanged);
            this.numRegister.Leave += new EventHandler(this.numRegister_Leave);

            this.lblFunction.AutoSize = true;
            this.lblFunction.Location = new System.Drawing.Point(12, 60);
            this.lblFunction.Text = "功能：";

            this.cbFunction.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbFunction.Items.AddRange(new object[] { "读寄存器", "写寄存器", "读线圈", "写线圈" });
            this.cbFunction.Location = new System.Drawing.Point(80, 56);
            this.cbFunction.Size = new System.Drawing.Size(160, 20);
            this.cbFunction.SelectedIndexChanged += new EventHandler(this.cbFunction_SelectedIndexChanged);

            this.btnCalc.Location = new System.Drawing.Point(260, 54);
            this.btnCalc.Size = new System.Drawing.Size(80, 24);
            this.btnCalc.Text = "计算";
            this.btnCalc.Click += new EventHandler(this.btnCalc_Click);

            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(12, 96);
            this.lblResult.Text = "结果：";

            this.textBoxResult.Location = new System.Drawing.Point(80, 92);
            this.textBoxResult.Size = new System.Drawing.Size(260, 21);
            this.textBoxResult.ReadOnly = true;

            this.ClientSize = new System.Drawing.Size(384, 156);
            this.Controls.Add(this.gbCommand);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Modbus指令计算";
            this.gbCommand.ResumeLayout(false);
            this.gbCommand.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
