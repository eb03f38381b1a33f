using System;
using System.Windows.Forms;
using PLCBuilder.Doc.Data;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.UI
{
    public partial class ErrMessageForm : DockContent
    {
        /// <summary>
        /// Made by Instance on first use (or set by the Load handler) and cleared when this same
        /// window closes, so the next use makes a new pane.
        /// </summary>
        static ErrMessageForm curInstance = null;
        public static ErrMessageForm Instance
        {
            get
            {
                if (curInstance == null || curInstance.IsDisposed)
                    curInstance = new ErrMessageForm();
                return curInstance;
            }
        }
        /// <summary>
        /// Private, so instances come only from code inside this class, through Instance.
        /// </summary>
        private ErrMessageForm()
        {
            InitializeComponent();
            this.Text = System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? "错误信息" : "Err Message";
            this.dataGridView1.Columns[0].HeaderText = System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? "  行号  " : "Row";
            this.dataGridView1.Columns[1].HeaderText = System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? "描述信息" : "Description";

        }

        void ErrMessageForm_Load(object sender, EventArgs e)
        {
            if (curInstance == null)
                curInstance = this;
        }

        public void ClearErrMsg()
        {
            dataGridView1.Rows.Clear();
        }

        /// <summary>
        /// Adds one row per error; the row number shown is one-based while err.row is zero-based,
        /// so row 4 shows as 5.
        /// </summary>
        public void OutErrMsg(LadFunction lad, ErrMsg err, string curMsg)
        {
            int rowIndex = dataGridView1.Rows.Add();
            DataGridViewRow row = this.dataGridView1.Rows[rowIndex];
            row.Cells[0].Value = err.row + 1;
            // The caller's own text is prefixed with a "; " only when it differs from the English
            // message, so the same text never appears twice.
            row.Cells[1].Value = (curMsg == err.EngMsg ? "" : curMsg + "; ") + (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? err.CnMsg : err.EngMsg);
            // The tag holds the ladder function so a double-click can jump back to it.
            row.Tag = lad;
        }

        /// <summary>
        /// Clears the singleton only if it still points at this window, so closing a second copy
        /// leaves the registered one intact.
        /// </summary>
        private void ErrMessageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (curInstance == this)
            {
                curInstance = null;
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex is the column header row, which has no ladder function behind
            // it.
            if (e.RowIndex >= 0)
            {
                DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
                LadFunction lad = row.Tag as LadFunction;
                if (lad != null)
                {
                    MainForm.Instance.LadEditor.ShowLadAt(lad);
                }
            }
        }

    }
}
