/*
 * Prepares DataGridViewInstruct's headers, row numbers and row heights, and forwards every column
 * width change to the control's own width handler.
 */
using System.Windows.Forms;

namespace PLCBuilder.UI.Ctl
{
    public partial class DataGridViewInstruct
    {
        /// <summary>
        /// 列标题：第0列为行号，其余为指令单元格的列号；各行取默认行高，行号列只读
        /// </summary>
        private void AddDefaultColumn()
        {
            for (int i = 0; i < this.ColumnCount; i++)
            {
                this.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                // Column 0 is headed "行" and the others by index. For example, column 3 is headed
                // "3".
                this.Columns[i].HeaderText = i == 0 ? "行" : i.ToString();
            }
            this.Columns[0].ReadOnly = true;
            foreach (DataGridViewRow row in this.Rows)
            {
                row.Height = Default_RowHeight;
                // Row numbers start at 0, matching the row indices.
                row.Cells[0].Value = row.Index;
            }
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            DataGridViewInstruct_ColumnWidthChanged(e.Column.Index, e.Column.Width);
        }
    }
}
