/*
 * Attaches to an existing grid and keeps a filler column and the row header sized. When there are
 * rows, InternalRender sets the filler to 1 pixel and resets the horizontal scroll; with no rows
 * the filler spans the display width. Deleting a row or changing the selection reruns that sizing.
 * A width change of the filler widens the row header to fit a measured sample string. Painting the
 * last row scrolls the grid so that row is the bottom one shown. User column resizing is turned
 * off when the renderer is built.
 */
using System;
using System.Windows.Forms;

namespace PLCBuilder.UI.Ctl
{
    public class DataGridViewRenderer
    {
        private DataGridView dataGridView;
        private DataGridViewColumn hiddenColumn;
        private int padding;

        public DataGridViewRenderer(DataGridView dataGridView, DataGridViewColumn hiddenColumn)
        {
            this.dataGridView = dataGridView;
            this.hiddenColumn = hiddenColumn;

            // Extra pixels added to the measured width of the header sample text.
            this.padding = 10;

            dataGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(dataGridView_ColumnWidthChanged);
            dataGridView.UserDeletedRow += new DataGridViewRowEventHandler(dataGridView_UserDeletedRow);
            dataGridView.RowPostPaint += new DataGridViewRowPostPaintEventHandler(dataGridView_RowPostPaint);
            dataGridView.AllowUserToResizeColumns = false;
            dataGridView.SelectionChanged += new EventHandler(dataGridView_SelectionChanged);
        }

        private void InternalRender()
        {
            if (dataGridView.RowCount > 0)
            {
                // Shrinking the filler and resetting the horizontal offset keeps the real columns
                // at the left edge once rows exist.
                hiddenColumn.Width = 1;
                dataGridView.HorizontalScrollingOffset = 0;
            }
            else
            {
                hiddenColumn.Width = dataGridView.DisplayRectangle.Width;
            }
        }

        private void dataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            if (e.Column == this.hiddenColumn)
            {
                /* widen row header if necessary */
                const string placeHolderText = "18:88dd";
                // Uses the grid font when the header style has none. The header only grows: text
                // measuring 48 needs 58, so a 40-wide header becomes 58 and a 70-wide header stays
                // 70.
                int rowHeaderWidthNeeded = TextRenderer.MeasureText(placeHolderText, dataGridView.RowHeadersDefaultCellStyle.Font ?? dataGridView.Font).Width + padding;
                if (dataGridView.RowHeadersWidth < rowHeaderWidthNeeded)
                    dataGridView.RowHeadersWidth = rowHeaderWidthNeeded;
            }
        }

        private void dataGridView_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            InternalRender();
        }

        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            InternalRender();
        }

        private void dataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            if (dataGridView.RowCount > 0)
            {
                var parentDataGridView = (DataGridView)sender;
                var lastRow = parentDataGridView.Rows.Count - 1;
                var displayed = parentDataGridView.DisplayedRowCount(true);
                // Runs only when the last row paints; with 10 rows and 4 displayed (lastRow=9,
                // displayed=4) the first displayed row is forced to 6.
                if (e.RowIndex == lastRow)
                {
                    // The index is assigned only when it differs, so repeated paints of the last
                    // row do not scroll the grid again.
                    if (parentDataGridView.FirstDisplayedScrollingRowIndex != lastRow - (displayed - 1))
                        parentDataGridView.FirstDisplayedScrollingRowIndex = lastRow - (displayed - 1);
                }
            }
        }
    }
}
