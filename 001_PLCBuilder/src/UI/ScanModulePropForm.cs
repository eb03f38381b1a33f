/*
 * Dialog that edits one ScanModule's config string. The text box starts with the module's current
 * value, and the 默认 list can load the module's DefaultValue. Typing the Modbus RTU separator
 * inserts ProjectDocument.StrModbusRTUFormat instead of the separator. On OK the text from getText
 * is written into the same module that Scan returns.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Windows.Forms;
    using PLCBuilder.Doc.Data;

    public class ScanModulePropForm : Dialog {
        private ScanModule scanModule;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblValue;
        private System.Windows.Forms.TextBox tbValue;
        private System.Windows.Forms.Label lblDefault;
        private System.Windows.Forms.ComboBox cbDefault;

        public ScanModulePropForm(ScanModule scanModule) {
            InitializeComponent();

            // The module's config string (empty when it has none) is shown for editing and written
            // back only on OK.
            tbValue.Text = (String)scanModule.ConfigValue?.Clone();
            this.scanModule = scanModule;
        }

        public ScanModule Scan { get { return scanModule; } }

        private String getText() {
            // When the separator appears after the first character, everything before it is
            // dropped, so "ab" + separator + "cd" keeps separator + "cd". At position 0, or when
            // it is absent, the whole text is kept.
            int separatorIndex = this.tbValue.Text.IndexOf(ProjectCorePackage.MODBUSRTU_SEPARATOR);
            if (separatorIndex > 0) {
                return this.tbValue.Text.Substring(separatorIndex);
            }
            return this.tbValue.Text;
        }

        protected override bool OnOk(object sender, EventArgs e) {
            this.scanModule.ConfigValue = this.getText();
            return true;
        }

        private void cbDefault_SelectedIndexChanged(object sender, EventArgs e) {
            // Only 默认值 changes the text; 自定义 leaves what was typed.
            if (this.cbDefault.SelectedIndex == 1)
                this.tbValue.Text = this.scanModule.DefaultValue;
        }

        private void tbValue_KeyPress(object sender, KeyPressEventArgs e) {
            if (e.KeyChar == ProjectCorePackage.MODBUSRTU_SEPARATOR) {
                e.Handled = true;
                this.tbValue.Paste(ProjectDocument.StrModbusRTUFormat);
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblValue = new System.Windows.Forms.Label();
            this.tbValue = new System.Windows.Forms.TextBox();
            this.lblDefault = new System.Windows.Forms.Label();
            this.cbDefault = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel.Controls.Add(this.lblValue, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.tbValue, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblDefault, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.cbDefault, 1, 1);
            this.tableLayoutPanel.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel.Size = new System.Drawing.Size(400, 60);

            this.lblValue.Anchor = AnchorStyles.Left;
            this.lblValue.AutoSize = true;
            this.lblValue.Text = "配置：";

            this.tbValue.Dock = DockStyle.Fill;
            this.tbValue.KeyPress += new KeyPressEventHandler(this.tbValue_KeyPress);

            this.lblDefault.Anchor = AnchorStyles.Left;
            this.lblDefault.AutoSize = true;
            this.lblDefault.Text = "默认：";

            this.cbDefault.Dock = DockStyle.Fill;
            this.cbDefault.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDefault.Items.AddRange(new object[] { "自定义", "默认值" });
            this.cbDefault.SelectedIndexChanged += new EventHandler(this.cbDefault_SelectedIndexChanged);

            this.ClientSize = new System.Drawing.Size(424, 130);
            this.Controls.Add(this.tableLayoutPanel);
            this.Text = "模块属性";
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
