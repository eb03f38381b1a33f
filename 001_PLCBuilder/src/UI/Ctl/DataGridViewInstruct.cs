/*
 * A double-buffered grid for instruction rows. InitInstructGrid sets the row and column counts,
 * gives the fully shown columns fixed widths, then narrows or widens the last column by the
 * vertical scrollbar width. SetSelect and MoveSelect move the current cell and keep it inside the
 * grid. The m_inResetColumn flag makes the width handler return at once while CheckVerScrollBar is
 * itself changing a width.
 */
using System.Windows.Forms;

namespace PLCBuilder.UI.Ctl
{
    public partial class DataGridViewInstruct : DataGridView
    {
        public const int Default_RowHeight = 25;

        private bool m_inResetColumn = false;

        public DataGridViewInstruct()
		{
			this.DoubleBuffered = true;    //true 双缓存//
        }

        private void DataGridViewInstruct_ColumnWidthChanged(int columnIndex, int newWidth)
        {
            if (m_inResetColumn)
                return;
            if (columnIndex == Columns.Count - 1)
                CheckVerScrollBar();
        }

        public bool IsShowVerScrollBar()
        {
            // The scrollbar counts as shown when the grid is scrolled down or when fewer rows are
            // fully displayed than exist; e.g. 20 rows with 12 fully visible gives true.
            return this.VerticalScrollingOffset > 0 || this.DisplayedRowCount(true) != Rows.Count;
        }

        public void CheckVerScrollBar()
        {
            m_inResetColumn = true;
            // Each call changes the width relative to its current value, so it is meant to run
            // once per change of scrollbar state.
            if (IsShowVerScrollBar())
                this.Columns[Columns.Count - 1].Width -= System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            else
                this.Columns[Columns.Count - 1].Width += System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            m_inResetColumn = false;
        }

        public void ResizeGridColumn()
        {
            // Only fully displayed columns are sized: the first gets 40 and the rest 90.
            // AutoSizeMode None keeps autosizing from overriding these widths.
            int dis_column_count = DisplayedColumnCount(false);
            for (int i = 0; i < dis_column_count; i++)
            {
                int width = Columns[i].Width;
                Columns[i].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                switch(i)
                {
                    case 0: width = 40; break;
                    default: width = 90; break;
                }
                Columns[i].Width = width;
            }
        }

        public void InitInstructGrid(int rowCount, int colCount)
        {
            // The counts are set first because ResizeGridColumn and CheckVerScrollBar read the
            // displayed column and row counts.
            this.ColumnCount = colCount;  //设置列数//
            this.RowCount = rowCount;     //设置行数//
            AddDefaultColumn();
            ResizeGridColumn();
            CheckVerScrollBar();
		}
		
        //通过行和列号表示//
		public bool SetSelect(int row, int col)	
		{
			// Any index outside the grid returns false and leaves the current cell as it was.
			if(row < 0 || row >= this.RowCount || col < 0 || col >= this.ColumnCount)
				return false;
			this.CurrentCell = this.Rows[row].Cells[col];
			return true;	
		}

        public bool MoveSelect(int rSpan, int cSpan)    //选中框移动//
		{
            // Needs an existing current cell. The target is clamped to the grid, e.g. row 3 moved
            // by -5 lands on row 0, so the method returns true whenever it completes.
            int r = this.CurrentCell.RowIndex + rSpan;
            int c = this.CurrentCell.ColumnIndex + cSpan;
            if (r < 0) r = 0;
            else if (r >= RowCount) r = RowCount - 1;
            if (c < 0) c = 0;
            else if (c >= ColumnCount) c = ColumnCount - 1;
			this.CurrentCell = this.Rows[r].Cells[c];
            return true;           
        }
    }
}
