using System;
using System.Windows;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder.Doc;

namespace PLCBuilder.UI
{
    /// <summary>
    /// A single dockable log panel shared across the application through Instance.
    /// </summary>
    public class OutputForm : DockContent
    {
        /// <summary>
        /// The constructor is private, so this is the only reference the rest of the program uses.
        /// Instance returns whatever is stored here, which may be null until it is assigned.
        /// </summary>
        private static OutputForm _instance;
        private System.ComponentModel.IContainer components;
        private ListBox listBox;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem menuItemClear;
        /// <summary>
        /// Gets the instance.
        /// </summary>
        /// <value>The instance.</value>
        public static OutputForm Instance
        {
            get
            {

                return _instance;
            }
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="OutputForm"/> class.
        /// </summary>
        private OutputForm()
        {
            InitializeComponent();
            UIRes.AdjustDpiSize_Form(this);
        }

        /// <summary>
        /// Clears the message.
        /// </summary>
        public void ClearMessage()
        {

        }

        /// <summary>
        /// Outputs the message.
        /// </summary>
        /// <param name="msgType">Type of the message.</param>
        /// <param name="msg">The MSG.</param>
        public void OutputMessage(MessageType msgType, string msg)
        {

        }

        private void menuItemClear_Click(object sender, EventArgs e)
        {

        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
