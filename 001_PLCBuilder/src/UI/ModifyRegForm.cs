using System;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// Modify the value of PLC registers.
    /// </summary>
    public class ModifyRegForm : Dialog
    {
        private Doc.Data.LadMonitorParam param;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView;
        Timer timer;
        /// <summary>
        /// Initializes a new instance of the <see cref="ModifyRegForm"/> class.
        /// </summary>
        public ModifyRegForm()
        {
            InitializeComponent();
            // The DPI adjustment runs after InitializeComponent, so the designer has already
            // created and sized the controls it rescales.
            UIRes.AdjustDpiSize_Form(this);
        }

        /// <summary>
        /// Closing the dialog ends ShowDialog for the caller.
        /// </summary>
        private void Btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        internal bool UpdateData(Doc.Data.LadMonitorParam monitorParam)
        {
            return true;
        }

        private void ResetValues()
        {
            
        }

        /// <summary>
        /// Handles the Click event of the btnSet control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSet_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the Click event of the btnReset control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
        }

        private void dataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Releases designer-created components such as the timer only on an explicit dispose. On
        /// the finalizer path (disposing false) other managed objects may already be gone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
