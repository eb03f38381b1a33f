/*
 * Hosts one lazily created instruction list window: a grid plus a hidden edit box that is laid
 * over a grid cell for typing. A double-click or Enter on an instruction cell, or AddInstruct from
 * elsewhere, places the box through editCell. When the box reports completion, onEditComplete
 * writes the text into that cell and moves down one row. The grid and box fields stay null until
 * ShowInstructList first runs.
 */
using System.Drawing;
using System.Windows.Forms;
using PLCBuilder.UI;
using PLCBuilder.UI.Ctl;

namespace PLCBuilder
{
    /// <summary>
    /// 指令编辑环境：指令表窗口（DataGridViewInstruct，单元格用InstructEditBox输入指令），
    /// 梯形图指令面板向其当前单元格插入指令
    /// </summary>
    public class HostEnvironment
    {
        /// <summary>
        /// Grid size passed to InitInstructGrid. The 9 columns include column 0, which the editing
        /// handlers never open.
        /// </summary>
        private const int InstructRows = 32;
        private const int InstructCols = 9;

        private static HostEnvironment instance;

        private Form instructForm;
        private DataGridViewInstruct instructGrid;
        private InstructEditBox editBox;

        public static HostEnvironment Instance {
            get {
                if (instance == null)
                    instance = new HostEnvironment();
                return instance;
            }
        }

        /// <summary>
        /// 指令表的表格（窗口未打开时为null）
        /// </summary>
        public DataGridViewInstruct InstructGrid {
            get { return this.instructGrid; }
        }

        /// <summary>
        /// 指令输入框（窗口未打开时为null）
        /// </summary>
        public InstructEditBox EditBox {
            get { return this.editBox; }
        }

        /// <summary>
        /// 打开指令表窗口（已打开时激活它）
        /// </summary>
        public Form ShowInstructList(Form owner) {
            // A modeless form is disposed when the user closes it, so the window, grid and edit
            // box are created again and the fields are replaced.
            if (this.instructForm == null || this.instructForm.IsDisposed) {
                this.instructForm = new Form();
                this.instructForm.Text = "指令表";
                this.instructForm.ClientSize = new Size(820, 480);
                this.instructGrid = new DataGridViewInstruct();
                this.instructGrid.Dock = DockStyle.Fill;
                this.instructGrid.AllowUserToAddRows = false;
                this.instructGrid.AllowUserToDeleteRows = false;
                this.instructGrid.ReadOnly = true;
                this.instructGrid.RowHeadersVisible = false;
                this.instructGrid.SelectionMode = DataGridViewSelectionMode.CellSelect;
                this.instructGrid.MultiSelect = false;
                this.editBox = new InstructEditBox();
                this.editBox.Visible = false;
                // The box sits in the form rather than in the grid, so editCell adds the grid's
                // Left and Top to the cell rectangle.
                this.instructForm.Controls.Add(this.editBox);
                this.instructForm.Controls.Add(this.instructGrid);
                this.instructGrid.InitInstructGrid(InstructRows, InstructCols);
                this.editBox.InitAutoComplete();
                // Completion comes back through onEditComplete with the row and column the box was
                // opened on.
                this.editBox.OnEditCompleteEvent = this.onEditComplete;
                this.instructGrid.CellDoubleClick += (s, e) => {
                    // RowIndex -1 is the header row and column 0 is excluded, so only instruction
                    // cells open the box.
                    if (e.RowIndex >= 0 && e.ColumnIndex > 0)
                        this.editCell(e.RowIndex, e.ColumnIndex, this.instructGrid[e.ColumnIndex, e.RowIndex].Value as string);
                };
                this.instructGrid.KeyDown += (s, e) => {
                    DataGridViewCell cell = this.instructGrid.CurrentCell;
                    if (e.KeyCode == Keys.Enter && cell != null && cell.ColumnIndex > 0) {
                        // Marks the key handled so the grid does not also act on Enter.
                        e.Handled = true;
                        this.editCell(cell.RowIndex, cell.ColumnIndex, cell.Value as string);
                    }
                };
                // Selects row 0, column 1 when the window is first shown, so a current cell exists
                // in an instruction column.
                this.instructForm.Shown += (s, e) => this.instructGrid.SetSelect(0, 1);
            }
            // An existing window is activated if visible and shown again if hidden, not created
            // again.
            if (this.instructForm.Visible)
                this.instructForm.Activate();
            else
                this.instructForm.Show(owner);
            return this.instructForm;
        }

        /// <summary>
        /// 在指令表的当前单元格插入指令：打开输入框并填入指令名，接着输入参数，回车完成
        /// </summary>
        public void AddInstruct(InstructHelp help) {
            // Group entries are ignored; only a single instruction is inserted.
            if (help == null || help.IsGroup)
                return;
            // Opening the window first ensures instructGrid and editBox are not null below.
            this.ShowInstructList(MainForm.Instance);
            DataGridViewCell cell = this.instructGrid.CurrentCell;
            int row = cell == null ? 0 : cell.RowIndex;
            // Without a current cell, or on the row-number column, it falls back to column 1. For
            // example, a current cell at row 5, column 0 gives row 5, column 1.
            int col = cell == null || cell.ColumnIndex < 1 ? 1 : cell.ColumnIndex;
            // The trailing space leaves the box ready for parameters. An instruction named MOV
            // opens the box with "MOV ".
            this.editCell(row, col, help.InsName + " ");
        }

        private void editCell(int row, int col, string text) {
            this.instructGrid.SetSelect(row, col);
            Rectangle rect = this.instructGrid.GetCellDisplayRectangle(col, row, false);
            this.editBox.BringToFront();
            // A null cell value opens an empty box. The row and column travel with the box and
            // return through the completion callback.
            this.editBox.Show(text ?? "", this.instructGrid.Left + rect.Left, this.instructGrid.Top + rect.Top, row, col);
        }

        /// <summary>
        /// 输入完成：指令写入其单元格，选中框移到下一行
        /// </summary>
        private void onEditComplete(string instr, int row, int col) {
            // Writes at the row and column the box carried, not at the current cell.
            this.instructGrid[col, row].Value = instr;
            this.instructGrid.SetSelect(row, col);
            // Reselects the edited cell and steps one row down, so entries typed in a row fill a
            // column from top to bottom.
            this.instructGrid.MoveSelect(1, 0);
            this.instructGrid.Focus();
        }
    }
}
