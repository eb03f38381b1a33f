/*
 * Collects an encryption code typed twice into masked boxes. Both boxes share one change handler,
 * which upper-cases the edited box and compares the two; Password holds the code only while the
 * boxes match and are non-empty, and the OK button is enabled exactly then.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Windows.Forms;

    public class EncryCodeForm : Form {
        /// <summary>
        /// Null unless both boxes hold the same non-empty text; read through Password after the
        /// dialog closes.
        /// </summary>
        private String downCode;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblFeetback;
        private System.Windows.Forms.TextBox tbFeetback;
        private System.Windows.Forms.Label lblConfirm;
        private System.Windows.Forms.TextBox tbConfirm;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public EncryCodeForm() {
            this.InitializeComponent();
        }

        public String Password { get { return this.downCode; } }

        private void tbFeetback_TextChanged(object sender, EventArgs e) {
            TextBox textBox = sender as TextBox;
            if (textBox != null) {
                int start = textBox.SelectionStart;
                textBox.Text = textBox.Text.ToUpper();
                textBox.SelectionStart = start;
            }

            // Matching runs after upper-casing, so ab1 typed in one box and AB1 in the other both
            // become AB1 and match.
            if (this.tbFeetback.Text.Length > 0 && this.tbFeetback.Text == this.tbConfirm.Text)
                this.downCode = this.tbFeetback.Text;
            else
                this.downCode = null;
            this.btnOk.Enabled = this.downCode != null;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblFeetback = new System.Windows.Forms.Label();
            this.tbFeetback = new System.Windows.Forms.TextBox();
            this.lblConfirm = new System.Windows.Forms.Label();
            this.tbConfirm = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.lblFeetback.AutoSize = true;
            this.lblFeetback.Location = new System.Drawing.Point(12, 16);
            this.lblFeetback.Text = "加密码：";

            this.tbFeetback.Location = new System.Drawing.Point(90, 12);
            this.tbFeetback.Size = new System.Drawing.Size(240, 21);
            this.tbFeetback.PasswordChar = '*';
            this.tbFeetback.TextChanged += new EventHandler(this.tbFeetback_TextChanged);

            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Location = new System.Drawing.Point(12, 48);
            this.lblConfirm.Text = "确认加密码：";

            this.tbConfirm.Location = new System.Drawing.Point(90, 44);
            this.tbConfirm.Size = new System.Drawing.Size(240, 21);
            this.tbConfirm.PasswordChar = '*';
            this.tbConfirm.TextChanged += new EventHandler(this.tbFeetback_TextChanged);

            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Enabled = false;
            this.btnOk.Location = new System.Drawing.Point(174, 80);
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.Text = "确定";

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 80);
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.Text = "取消";

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(344, 116);
            this.Controls.Add(this.lblFeetback);
            this.Controls.Add(this.tbFeetback);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.tbConfirm);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "程序加密";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
