/*
 * Dialog that edits a RegMapping as a two-column grid of register name and data-type text. Rows
 * are loaded from the mapping in the constructor, and the grid edits do not touch it. On OK the
 * pending edit is ended, and the same mapping object is cleared and refilled from the grid.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Windows.Forms;
    using PLCBuilder.Doc;
    using DataType = PLCBuilder.Doc.DataType;

    public class RegMapConfigForm : Dialog {
        private RegMapping regMapping;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvMapping;

        public RegMapConfigForm(RegMapping regMaps) {
            InitializeComponent();

            ((DataGridViewComboBoxColumn)this.dgvMapping.Columns[1]).Items.AddRange(ProjectDocument.DataTypeTexts);
            foreach (var p in regMaps) {
                // Each entry's type enum is used directly as an index into DataTypeTexts, the same
                // list the combo column offers.
                dgvMapping.Rows.Add(p.Item1, ProjectDocument.DataTypeTexts[(int)p.Item2]);
            }
            this.regMapping = regMaps;
        }

        private void dgvMapping_CurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Commits at once so that a combo choice is already in the cell value when OK reads
            // it.
            dgvMapping.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        protected override bool OnOk(object sender, EventArgs e) {
            dgvMapping.EndEdit();

            this.saveMapping();

            return true;
        }

        private void dgvMapping_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e) {
            // Header cells show one-based row numbers; the first row shows 1.
            dgvMapping.Rows[e.RowIndex].HeaderCell.Value = (e.RowIndex + 1).ToString();
        }

        private void saveMapping() {
            this.regMapping.Clear();
            foreach (DataGridViewRow iiRow in dgvMapping.Rows) {
                if (iiRow.IsNewRow)
                    continue;

                // The text is turned back into the enum by its position in DataTypeTexts. Rows
                // whose type is empty or unknown are dropped, along with the grid's new-row line.
                int type = Array.IndexOf(ProjectDocument.DataTypeTexts, iiRow.Cells[1].Value as String);
                if (type < 0)
                    continue;
                this.regMapping.AddMap(new RegisterMap((string)iiRow.Cells[0].Value, (DataType)type));
            }
        }

        private void dgvMapping_Leave(object sender, EventArgs e) {
            dgvMapping.EndEdit();
        }

        private void dgvMapping_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
            if (e.ColumnIndex != 0 || e.RowIndex < 0)
                return;

            String name = dgvMapping.Rows[e.RowIndex].Cells[0].Value as String;
            if (name != null)
                dgvMapping.Rows[e.RowIndex].Cells[0].Value = name.Trim();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.dgvMapping = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapping)).BeginInit();
            this.SuspendLayout();

            this.dgvMapping.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvMapping.Location = new System.Drawing.Point(12, 12);
            this.dgvMapping.Size = new System.Drawing.Size(400, 300);
            this.dgvMapping.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvMapping.Columns.Add(new DataGridViewTextBoxColumn { Name = "cRegisterName", HeaderText = "名称" });
            this.dgvMapping.Columns.Add(new DataGridViewComboBoxColumn { Name = "cRegisterType", HeaderText = "类型" });
            this.dgvMapping.CurrentCellDirtyStateChanged += new EventHandler(this.dgvMapping_CurrentCellDirtyStateChanged);
            this.dgvMapping.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dgvMapping_RowPostPaint);
            this.dgvMapping.Leave += new EventHandler(this.dgvMapping_Leave);
            this.dgvMapping.CellEndEdit += new DataGridViewCellEventHandler(this.dgvMapping_CellEndEdit);

            this.ClientSize = new System.Drawing.Size(424, 360);
            this.Controls.Add(this.dgvMapping);
            this.Text = "寄存器映射";
            ((System.ComponentModel.ISupportInitialize)(this.dgvMapping)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
