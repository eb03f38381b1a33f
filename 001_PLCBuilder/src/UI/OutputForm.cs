/*
 * A single dockable output pane that lists text messages. The Instance property creates the pane
 * on first use and creates a new one once the old one is disposed. OutputMessage adds error or
 * warning text in front of the message, appends it and scrolls to it. The context menu copies the
 * selected line to the clipboard or clears the list.
 */
using System;
using System.Windows.Forms;

using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder.Doc;

namespace PLCBuilder.UI
{
    public class OutputForm : DockContent
    {
        /// <summary>
        /// The constructor is private, so this is the only reference the rest of the program uses.
        /// Instance makes the pane on first use and again after it has been closed.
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
                // Without the IsDisposed check, callers would get back a disposed form after the
                // pane was closed.
                if (_instance == null || _instance.IsDisposed)
                    _instance = new OutputForm();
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
            listBox.Items.Clear();
        }

        /// <summary>
        /// Outputs the message.
        /// </summary>
        /// <param name="msgType">Type of the message.</param>
        /// <param name="msg">The MSG.</param>
        public void OutputMessage(MessageType msgType, string msg)
        {
            // Error and Warn get their prefix, and every other type adds none.
            string prefix = msgType == MessageType.Error ? "错误: " : msgType == MessageType.Warn ? "警告: " : "";
            listBox.Items.Add(prefix + msg);
            // Puts the newest line at the top of the visible area. For example, with 120 lines
            // TopIndex becomes 119.
            listBox.TopIndex = listBox.Items.Count - 1;
        }

        private void menuItemClear_Click(object sender, EventArgs e)
        {
            ClearMessage();
        }

        private void menuItemCopy_Click(object sender, EventArgs e)
        {
            // With nothing selected, the clipboard is left unchanged.
            if (listBox.SelectedItem != null)
                Clipboard.SetText(listBox.SelectedItem.ToString());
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
        /// <summary>
        /// The copy entry is created inline by Items.Add with its click handler, so it has no field
        /// of its own.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBox = new System.Windows.Forms.ListBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBox
            // 
            this.listBox.ContextMenuStrip = this.contextMenuStrip;
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.HorizontalScrollbar = true;
            this.listBox.IntegralHeight = false;
            this.listBox.Name = "listBox";
            this.listBox.TabIndex = 0;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.Add("复制", null, this.menuItemCopy_Click);
            this.contextMenuStrip.Items.Add(this.menuItemClear);
            this.contextMenuStrip.Name = "contextMenuStrip";
            // 
            // menuItemClear
            // 
            this.menuItemClear.Name = "menuItemClear";
            this.menuItemClear.Text = "清除";
            this.menuItemClear.Click += new System.EventHandler(this.menuItemClear_Click);
            // 
            // OutputForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 200);
            this.Controls.Add(this.listBox);
            this.Name = "OutputForm";
            this.Text = "输出";
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
