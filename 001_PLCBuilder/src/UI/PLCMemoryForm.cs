/*
 * A dockable window that shows one PLCMemory block in a MonitorGridView. The constructor only
 * builds the controls. Init has to follow, because it stores the memory, sets the title and fills
 * the grid through updateMemory. updateMemory loads one grid row per address from Start to End and
 * then refreshes them with values read from the memory's buffer. The export button writes the
 * block to a CSV file the user picks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using MotionController;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI.Ctl;

namespace PLCBuilder.UI
{
    /// <summary>
    /// PLCMemoryForm.
    /// </summary>
    public class PLCMemoryForm : WeifenLuo.WinFormsUI.Docking.DockContent
    {
        PLCMemory mem;
        /// <summary>
        /// Display format passed to both grid calls in updateMemory, so the loaded rows and the
        /// refreshed values use the same format.
        /// </summary>
        MonitorFormat Format;

        private System.ComponentModel.IContainer components;
        private ToolStrip toolStripFormat;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox toolStripComboBox1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripContainer toolStripContainer;
        private TableLayoutPanel tableLayoutPanel1;
        private ToolStrip toolStripStatus;
        private ToolStripButton btnMemDelete;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnSave;
        private ToolStripButton btnDownload;
        private System.Windows.Forms.Timer timer;
        private ToolStripButton btnEdit;
        private ToolStripButton btnValueRefresh;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cbAutoRefreshTime;
        private ToolStripLabel toolStripLabel3;
        private ToolStripTextBox toolStripTextBox2;
        private ToolStripLabel toolStripLabel4;
        private ToolStripTextBox toolStripTextBox3;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator5;
        private MonitorGridView dataGridView;
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private ToolStripButton btnExport;
        private ToolStripButton btnImport;
        private ToolStripSeparator toolStripSeparator7;
        /// <summary>
        /// Initializes a new instance of the <see cref="PLCMemoryForm"/> class.
        /// </summary>
        /// <param name="plcMemory">The plc memory.</param>
        public PLCMemoryForm(PLCMemory plcMemory)
        {
            InitializeComponent();
            UIRes.AdjustDpiSize_Form(this);
        }

        /// <summary>
        /// Shows the memory block given by PLCMemory.GetEditForm.
        /// </summary>
        public void Init(PLCMemory plcMemory)
        {
            mem = plcMemory;
            // Sets both the window caption and the dock tab label to the memory's name.
            Text = TabText = mem.ShowName;
            updateMemory();
        }

        int ITableSize
        {
            get 
            { 
            
                return 0; 
            }
        }

        private void AddReg(MotionController.Register reg)
        {
        }

        private void SetMonitorFormat(MonitorFormat memShowFormat)
        {
        }

        /// <summary>
        /// Shows the block in the grid: one line per address with its name, and the first word of
        /// each address in the display format.
        /// </summary>
        private void updateMemory()
        {
            MotionController.Register reg = mem.GetRegister();
            // With no register the grid is left as it was.
            if (reg == null)
                return;
            // Start and End are inclusive. For example, Start 10 and End 19 give 10 rows.
            int rows = mem.End - mem.Start + 1;
            dataGridView.LoadGridData(reg, mem.Start, mem.End, Format);
            ushort[] values = null;
            // The read is capped at the buffer size. For example, 10 rows with an IntSize of 6
            // reads 6 values. If the read fails, the rows stay loaded without values.
            if (mem.GetValues(0, Math.Min(rows, mem.Datas.IntSize), ref values))
                dataGridView.RefreshGridData(values, Format, dataGridView.GetAddStep(reg, 0, Format));
        }

        private void timer_Tick(object sender, EventArgs e)
        {

        }

        private void PLCMemoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
   
        }

        private void dataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void dataGridView_SelectionChanged(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnMemRefresh_Click(object sender, EventArgs e)
        {

        }

        private void btnOutputToFile_Click(object sender, EventArgs e)
        {
            // Before Init there is no memory, so the button does nothing.
            if (mem == null)
                return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV|*.csv";
                // The file name is offered from the memory's display name.
                dlg.FileName = mem.ShowName + ".csv";
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                // Reading Datas builds the buffer that the export writes out.
                if (mem.Datas == null || !mem.Export2Csv(dlg.FileName))
                    MessageBox.Show("导出失败！");
            }
        }

        private void btnMemModify_Click(object sender, EventArgs e)
        {

        }

        private void btnMemMonitorAdd_Click(object sender, EventArgs e)
        {

        }

        private void btnPLCMemoryRefresh_Click(object sender, EventArgs e)
        {

        }

        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        private void toolStripComboTimeInterval_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnValueRefresh_Click(object sender, EventArgs e)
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
        /// <summary>
        /// The grid is added before the two tool strips. Docking handles later-added controls
        /// first, so toolStripFormat goes on top, toolStripStatus below it, and the grid fills the
        /// rest. The timer is placed in components, so Dispose releases it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStripContainer = new ToolStripContainer();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.toolStripFormat = new ToolStrip();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripComboBox1 = new ToolStripComboBox();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripLabel2 = new ToolStripLabel();
            this.cbAutoRefreshTime = new ToolStripComboBox();
            this.toolStripLabel3 = new ToolStripLabel();
            this.toolStripTextBox2 = new ToolStripTextBox();
            this.toolStripLabel4 = new ToolStripLabel();
            this.toolStripTextBox3 = new ToolStripTextBox();
            this.toolStripStatus = new ToolStrip();
            this.btnEdit = new ToolStripButton();
            this.btnMemDelete = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.btnSave = new ToolStripButton();
            this.btnDownload = new ToolStripButton();
            this.btnValueRefresh = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.btnExport = new ToolStripButton();
            this.btnImport = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolStripSeparator7 = new ToolStripSeparator();
            this.dataGridView = new MonitorGridView();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripFormat
            // 
            this.toolStripFormat.Items.AddRange(new ToolStripItem[] {
            this.toolStripLabel1, this.toolStripComboBox1, this.toolStripSeparator1,
            this.toolStripLabel2, this.cbAutoRefreshTime, this.toolStripSeparator5,
            this.toolStripLabel3, this.toolStripTextBox2, this.toolStripLabel4, this.toolStripTextBox3});
            this.toolStripFormat.Dock = DockStyle.Top;
            this.toolStripLabel1.Text = "格式";
            this.toolStripLabel2.Text = "刷新时间";
            this.cbAutoRefreshTime.TextChanged += new EventHandler(this.toolStripComboTimeInterval_TextChanged);
            this.toolStripLabel3.Text = "起始";
            this.toolStripLabel4.Text = "结束";
            // 
            // toolStripStatus
            // 
            this.toolStripStatus.Items.AddRange(new ToolStripItem[] {
            this.btnEdit, this.btnMemDelete, this.toolStripSeparator3, this.btnSave, this.btnDownload,
            this.btnValueRefresh, this.toolStripSeparator4, this.btnExport, this.btnImport, this.toolStripSeparator7});
            this.toolStripStatus.Dock = DockStyle.Top;
            this.btnEdit.Text = "修改";
            this.btnEdit.Click += new EventHandler(this.btnMemModify_Click);
            this.btnMemDelete.Text = "删除";
            this.btnSave.Text = "保存";
            this.btnDownload.Text = "下载";
            this.btnValueRefresh.Text = "刷新";
            this.btnValueRefresh.Click += new EventHandler(this.btnValueRefresh_Click);
            this.btnExport.Name = "btnExport";
            this.btnExport.Text = "导出";
            this.btnExport.Click += new EventHandler(this.btnOutputToFile_Click);
            this.btnImport.Text = "导入";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.Dock = DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridView_CellDoubleClick);
            // 
            // timer, backgroundWorker
            // 
            this.timer.Tick += new EventHandler(this.timer_Tick);
            this.backgroundWorker.DoWork += new DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // PLCMemoryForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.dataGridView);
            this.Controls.Add(this.toolStripStatus);
            this.Controls.Add(this.toolStripFormat);
            this.Name = "PLCMemoryForm";
            this.Text = "存储区";
            this.FormClosing += new FormClosingEventHandler(this.PLCMemoryForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Holds two flags, one for refreshing values and one for refreshing properties.
        /// </summary>
        private class RefreshArgs
        {
            public bool refreshValues;
            public bool refreshProperties;
        }
    }
}
