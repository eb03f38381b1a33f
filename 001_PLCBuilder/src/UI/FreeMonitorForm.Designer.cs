namespace PLCBuilder.UI
{
    partial class FreeMonitorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.startMonitorAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataForamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitorDataValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.drawLine = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.monitorMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.editNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEditNote = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiClear = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiSelectDeviceAddServer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiNotExchangeAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDrawLine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStartAddress = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiMonitorSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalScrollBar1 = new System.Windows.Forms.VScrollBar();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton5,
            this.toolStripButton4,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(700, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.btnTransmitter_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Click += new System.EventHandler(this.notExchange_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Click += new System.EventHandler(this.btnPlot_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.startMonitorAddress,
            this.dataName,
            this.dataType,
            this.dataForamt,
            this.monitorDataValue,
            this.drawLine,
            this.monitorMode,
            this.editNote});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0, 25);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.dataGridView1.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(48, 48, 48);
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(683, 395);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick_1);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // startMonitorAddress
            // 
            this.startMonitorAddress.Name = "startMonitorAddress";
            this.startMonitorAddress.ReadOnly = true;
            this.startMonitorAddress.Width = 50;
            // 
            // dataName
            // 
            this.dataName.Name = "dataName";
            this.dataName.ReadOnly = true;
            this.dataName.Width = 120;
            // 
            // dataType
            // 
            this.dataType.Name = "dataType";
            this.dataType.ReadOnly = true;
            this.dataType.Width = 80;
            // 
            // dataForamt
            // 
            this.dataForamt.Name = "dataForamt";
            this.dataForamt.ReadOnly = true;
            this.dataForamt.Width = 70;
            // 
            // monitorDataValue
            // 
            this.monitorDataValue.Name = "monitorDataValue";
            this.monitorDataValue.Width = 120;
            // 
            // drawLine
            // 
            this.drawLine.Name = "drawLine";
            this.drawLine.ReadOnly = true;
            this.drawLine.Width = 50;
            // 
            // monitorMode
            // 
            this.monitorMode.Name = "monitorMode";
            this.monitorMode.ReadOnly = true;
            this.monitorMode.Width = 70;
            // 
            // editNote
            // 
            this.editNote.Name = "editNote";
            this.editNote.ReadOnly = true;
            this.editNote.Width = 120;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiAdd,
            this.tsmiInsert,
            this.tsmiCopy,
            this.tsmiEdit,
            this.tsmiEditNote,
            this.tsmiClear,
            this.toolStripSeparator1,
            this.tsmiSelectDeviceAddServer,
            this.tsmiNotExchangeAddress,
            this.tsmiDrawLine,
            this.tsmiStartAddress,
            this.toolStripSeparator2,
            this.tsmiMonitorSetting});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // tsmiAdd
            // 
            this.tsmiAdd.Name = "tsmiAdd";
            this.tsmiAdd.Text = "添加行";
            this.tsmiAdd.Click += new System.EventHandler(this.tsmiAdd_Click);
            // 
            // tsmiInsert
            // 
            this.tsmiInsert.Name = "tsmiInsert";
            this.tsmiInsert.Text = "插入行";
            this.tsmiInsert.Click += new System.EventHandler(this.tsmiInsert_Click);
            // 
            // tsmiCopy
            // 
            this.tsmiCopy.Name = "tsmiCopy";
            this.tsmiCopy.Text = "复制行";
            this.tsmiCopy.Click += new System.EventHandler(this.tsmiCopy_Click);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Text = "编辑变量";
            this.tsmiEdit.Click += new System.EventHandler(this.tsmiEdit_Click);
            // 
            // tsmiEditNote
            // 
            this.tsmiEditNote.Name = "tsmiEditNote";
            this.tsmiEditNote.Text = "编辑注释";
            this.tsmiEditNote.Click += new System.EventHandler(this.tsmiEditNote_Click);
            // 
            // tsmiClear
            // 
            this.tsmiClear.Name = "tsmiClear";
            this.tsmiClear.Text = "清除";
            this.tsmiClear.Click += new System.EventHandler(this.tsmiClear_Click);
            // 
            // tsmiSelectDeviceAddServer
            // 
            this.tsmiSelectDeviceAddServer.Name = "tsmiSelectDeviceAddServer";
            this.tsmiSelectDeviceAddServer.Text = "加入仿真监视";
            this.tsmiSelectDeviceAddServer.Click += new System.EventHandler(this.tsmiSelectDeviceAddServer_Click);
            // 
            // tsmiNotExchangeAddress
            // 
            this.tsmiNotExchangeAddress.Name = "tsmiNotExchangeAddress";
            this.tsmiNotExchangeAddress.Text = "读取数值";
            this.tsmiNotExchangeAddress.Click += new System.EventHandler(this.tsmiNotExchangeAddress_Click);
            // 
            // tsmiDrawLine
            // 
            this.tsmiDrawLine.Name = "tsmiDrawLine";
            this.tsmiDrawLine.Text = "绘图";
            this.tsmiDrawLine.Click += new System.EventHandler(this.drawLine_Click);
            // 
            // tsmiStartAddress
            // 
            this.tsmiStartAddress.Name = "tsmiStartAddress";
            this.tsmiStartAddress.Size = new System.Drawing.Size(100, 23);
            this.tsmiStartAddress.TextChanged += new System.EventHandler(this.tsmiStartAddress_TextChanged);
            // 
            // tsmiMonitorSetting
            // 
            this.tsmiMonitorSetting.Name = "tsmiMonitorSetting";
            this.tsmiMonitorSetting.Text = "监视设置";
            this.tsmiMonitorSetting.Click += new System.EventHandler(this.tsmiMonitorSetting_Click);
            // 
            // verticalScrollBar1
            // 
            this.verticalScrollBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.verticalScrollBar1.LargeChange = 1;
            this.verticalScrollBar1.Maximum = 0;
            this.verticalScrollBar1.Name = "verticalScrollBar1";
            this.verticalScrollBar1.Size = new System.Drawing.Size(17, 395);
            this.verticalScrollBar1.TabIndex = 2;
            this.verticalScrollBar1.ValueChanged += new System.EventHandler(this.verticalScrollBar1_ValueChanged);
            // 
            // FreeMonitorForm
            // 
            this.ClientSize = new System.Drawing.Size(700, 420);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.verticalScrollBar1);
            this.Controls.Add(this.toolStrip1);
            this.Name = "FreeMonitorForm";
            this.Activated += new System.EventHandler(this.FreeMonitorForm_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FreeMonitorForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FreeMonitorForm_FormClosed);
            this.Load += new System.EventHandler(this.FreeMonitorForm_Load);
            this.SizeChanged += new System.EventHandler(this.FreeMonitorForm_SizeChanged);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn startMonitorAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataName;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataType;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataForamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn monitorDataValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn drawLine;
        private System.Windows.Forms.DataGridViewTextBoxColumn monitorMode;
        private System.Windows.Forms.DataGridViewTextBoxColumn editNote;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.ToolStripMenuItem tsmiInsert;
        private System.Windows.Forms.ToolStripMenuItem tsmiCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditNote;
        private System.Windows.Forms.ToolStripMenuItem tsmiClear;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSelectDeviceAddServer;
        private System.Windows.Forms.ToolStripMenuItem tsmiNotExchangeAddress;
        private System.Windows.Forms.ToolStripMenuItem tsmiDrawLine;
        private System.Windows.Forms.ToolStripTextBox tsmiStartAddress;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmiMonitorSetting;
        private System.Windows.Forms.VScrollBar verticalScrollBar1;
    }
}
