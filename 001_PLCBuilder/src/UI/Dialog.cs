namespace PLCBuilder.UI {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Base of the small modal dialogs: an OK and a Cancel button along the bottom. OK asks OnOk first
    /// and closes with DialogResult.OK only when it returns true; Cancel closes with DialogResult.Cancel.
    /// </summary>
    public class Dialog : Form {
        private System.Windows.Forms.FlowLayoutPanel pnlButtons;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;

        public Dialog() {
            this.pnlButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();

            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Height = 36;
            this.pnlButtons.Padding = new Padding(6, 4, 6, 4);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnOk);

            this.btnOk.Text = "确定";
            this.btnOk.Size = new System.Drawing.Size(75, 25);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);

            this.btnCancel.Text = "取消";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Checks and stores the dialog's input; returning false keeps the dialog open.
        /// </summary>
        protected virtual bool OnOk(object sender, EventArgs e) {
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e) {
            if (this.OnOk(sender, e)) {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
    }
}
