/*
 * Dialog that shows a read-only machine code and takes an authorization code, which is upper-cased
 * as it is typed and accepted only when it is exactly 31 characters long.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Windows.Forms;

    public class GrantForm : Dialog {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxDown;
        private System.Windows.Forms.TextBox textBoxBack;

        public GrantForm(String downCode) {
            InitializeComponent();

            this.textBoxDown.Text = downCode;
        }

        private void textBoxBack_TextChanged(object sender, EventArgs e) {
            int start = this.textBoxBack.SelectionStart;
            this.textBoxBack.Text = this.textBoxBack.Text.ToUpper();
            // Setting Text moves the caret, so the saved position is restored to keep typing in
            // place.
            this.textBoxBack.SelectionStart = start;
        }

        protected override bool OnOk(object sender, EventArgs e) {
            // The box's MaxLength is also 31, so only shorter codes reach this message; returning
            // false reports that the check failed.
            if (this.textBoxBack.Text.Length != 31) {
                MessageBox.Show("授权码长度不足", "提示", MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxDown = new System.Windows.Forms.TextBox();
            this.textBoxBack = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBoxDown, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBoxBack, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(400, 60);

            this.label1.Anchor = AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Text = "机器码：";

            this.textBoxDown.Dock = DockStyle.Fill;
            this.textBoxDown.ReadOnly = true;

            this.label2.Anchor = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Text = "授权码：";

            this.textBoxBack.Dock = DockStyle.Fill;
            this.textBoxBack.MaxLength = 31;
            this.textBoxBack.TextChanged += new EventHandler(this.textBoxBack_TextChanged);

            this.ClientSize = new System.Drawing.Size(424, 130);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Text = "软件授权";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
