using System;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    public class NewMemoryForm : System.Windows.Forms.Form
    {
        private PLCMemory mem;
        private bool creation;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cbFormat;
        private System.Windows.Forms.Label lblDataSize;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.RichTextBox txtDesc;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.NumericUpDown numDataSize;
        private System.Windows.Forms.NumericUpDown numCount;

        /// <summary>
        /// create tells creating a new memory area apart from editing the plcMemory passed in.
        /// </summary>
        public NewMemoryForm(PLCMemory plcMemory, bool create)
        {
            InitializeComponent();
            UIRes.AdjustDpiSize_Form(this);
            mem = plcMemory;
            creation = create;
        }

        /// <summary>
        /// Index 0 leaves the size fields as they are and editable. The cast below assumes every
        /// other item is a MemFormat.
        /// </summary>
        private void cbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbFormat.SelectedIndex == 0) return;

            MemFormat fmt = (MemFormat)cbFormat.SelectedItem;

            // A preset whose size or count is zero does not fix the values, so the fields stay
            // user-editable.
            if (fmt.dataSize == 0 || fmt.count == 0) return;
            // Assigning Value outside a NumericUpDown's Minimum and Maximum throws
            // ArgumentOutOfRangeException, so presets must fit the designer ranges.
            numDataSize.Value = fmt.dataSize;
            numCount.Value = fmt.count;
            // Locks both fields so a preset's size and count cannot be edited apart from it.
            numDataSize.Enabled = numCount.Enabled = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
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
