using System;
using System.ComponentModel;
using System.Windows.Forms;

using DotNet.Utilities;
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
        /// The display format applied to the grid values of this memory area.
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

        private void updataMemory()
        {
           
        }

        /// <summary>
        /// The WinForms timer ticks on the UI thread, so a tick cannot overlap a grid update made
        /// from another handler.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closing the form should stop periodic refresh, so the timer and worker do not keep
        /// updating a disposed grid.
        /// </summary>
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

        /// <summary>
        /// Runs on a thread-pool thread. Grid and toolstrip controls must not be touched here, only
        /// in RunWorkerCompleted, which runs back on the UI thread.
        /// </summary>
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {

        }

        /// <summary>
        /// Runs on the UI thread, so results can be written to the grid here.
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }

        /// <summary>
        /// The text in the interval combo sets the auto-refresh period, so it has to be parsed
        /// before it is applied to the timer.
        /// </summary>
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
        private void InitializeComponent()
        {
            
        }
        #endregion

        /// <summary>
        /// Passed to the background worker to say which parts to reload. Values and properties can
        /// be requested independently or together.
        /// </summary>
        private class RefreshArgs
        {
            public bool refreshValues;
            public bool refreshProperties;
        }
    }
}
