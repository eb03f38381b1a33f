/*
 * A dialog that edits a PLCMemory passed in by the caller. Choosing a preset in the format list
 * fills in the data size and count and locks them. OK writes the register type and an address
 * range 0 to count−1 into the memory through Set, then copies the name and description. The form
 * closes with OK only if Set succeeds.
 */
using System;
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

        public NewMemoryForm(PLCMemory plcMemory, bool create)
        {
            InitializeComponent();
            UIRes.AdjustDpiSize_Form(this);
            mem = plcMemory;
            creation = create;
        }

        /// <summary>
        /// Index 0 leaves the size fields as they are and editable again. The cast below assumes
        /// every other item is a MemFormat.
        /// </summary>
        private void cbFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            numDataSize.Enabled = numCount.Enabled = true;
            if (cbFormat.SelectedIndex == 0) return;

            MemFormat fmt = (MemFormat)cbFormat.SelectedItem;

            // A preset with a zero size or count keeps the user's values and leaves both fields
            // editable.
            if (fmt.dataSize == 0 || fmt.count == 0) return;
            // NumericUpDown rejects values outside its Minimum and Maximum, which are 1 to 64 here
            // and 1 to 65536 for the count. The zero check above keeps a preset from going below
            // the minimum.
            numDataSize.Value = fmt.dataSize;
            numCount.Value = fmt.count;
            numDataSize.Enabled = numCount.Enabled = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            MemFormat fmt = cbFormat.SelectedItem as MemFormat;
            // The first list item is a plain string, so the as-cast gives null and the memory
            // keeps its current register type. A count of 10 sets addresses 0 to 9. If Set fails,
            // the dialog stays open without a message.
            if (!mem.Set(fmt != null ? fmt.reg : mem.Reg, 0, (int)numCount.Value - 1))
                return;
            mem.ShowName = txtName.Text;
            mem.Comment = txtDesc.Text;
            // Setting DialogResult on a modal form closes it.
            DialogResult = System.Windows.Forms.DialogResult.OK;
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
        /// Item 0 of cbFormat is the custom string, which matches the index-0 check in the
        /// selection handler. Cancel closes through its DialogResult without touching the memory.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cbFormat = new System.Windows.Forms.ComboBox();
            this.lblDataSize = new System.Windows.Forms.Label();
            this.numDataSize = new System.Windows.Forms.NumericUpDown();
            this.lblCount = new System.Windows.Forms.Label();
            this.numCount = new System.Windows.Forms.NumericUpDown();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.RichTextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numDataSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.RowCount = 6;
            this.tableLayoutPanel.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblFormat, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.cbFormat, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblDataSize, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.numDataSize, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.lblCount, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.numCount, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.lblDescription, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.txtDesc, 1, 4);
            this.tableLayoutPanel.Controls.Add(this.btnOK, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.btnCancel, 1, 5);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // labels and fields
            // 
            this.lblName.AutoSize = true;
            this.lblName.Text = "名称";
            this.txtName.Name = "txtName";
            this.txtName.Width = 200;
            this.lblFormat.AutoSize = true;
            this.lblFormat.Text = "格式";
            this.cbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFormat.Name = "cbFormat";
            this.cbFormat.Width = 200;
            this.cbFormat.Items.AddRange(new object[] {
            "自定义",
            new MemFormat(MotionController.RegType.Variable, 8, 0),
            new MemFormat(MotionController.RegType.Flag, 2, 0),
            new MemFormat(MotionController.RegType.Compensation, 8, 0),
            new MemFormat(MotionController.RegType.Param, 8, 0),
            new MemFormat(MotionController.RegType.InputPin, 16, 0),
            new MemFormat(MotionController.RegType.OutputPin, 16, 0),
            new MemFormat(MotionController.RegType.DIPin, 64, 0),
            new MemFormat(MotionController.RegType.DOPin, 64, 0),
            new MemFormat(MotionController.RegType.LogicIn, 16, 0),
            new MemFormat(MotionController.RegType.LogicOut, 16, 0),
            new MemFormat(MotionController.RegType.AxisState, 32, 0),
            new MemFormat(MotionController.RegType.TableParam, 1, 0),
            new MemFormat(MotionController.RegType.EncPos, 2, 0)});
            this.cbFormat.SelectedIndexChanged += new System.EventHandler(this.cbFormat_SelectedIndexChanged);
            this.lblDataSize.AutoSize = true;
            this.lblDataSize.Text = "数据大小";
            this.numDataSize.Maximum = 64;
            this.numDataSize.Minimum = 1;
            this.numDataSize.Name = "numDataSize";
            this.lblCount.AutoSize = true;
            this.lblCount.Text = "个数";
            this.numCount.Maximum = 65536;
            this.numCount.Minimum = 1;
            this.numCount.Name = "numCount";
            this.lblDescription.AutoSize = true;
            this.lblDescription.Text = "描述";
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(200, 60);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "取消";
            // 
            // NewMemoryForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 260);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewMemoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新建存储区";
            ((System.ComponentModel.ISupportInitialize)(this.numDataSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCount)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
