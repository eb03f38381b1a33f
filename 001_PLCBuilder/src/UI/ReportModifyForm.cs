/*
 * Dockable, single-instance editor for a ReportModifyNode's two lists of report data: Coils in the
 * 单个数据 grid and Registers in the 成组数据 grid. Each row holds name, address, data type and read/write
 * mode, and keeps its ReportModifyData in Tag. Every committed cell change is copied straight into
 * that object, and rows typed into the empty last line create and append a new one. Assigning
 * ReportModify first ends any edit into the old node, then rebuilds both grids from the new one.
 * Deletion goes through a context menu that removes the row and its data together.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    using PLCBuilder.Doc;
    using PLCBuilder.Doc.Data;
    using DataWriteType = PLCBuilder.Doc.DataType;

    public class ReportModifyForm : DockContent {
        private static ReportModifyForm instance;

        /// <summary>
        /// The node being edited, or null; the change and mouse handlers do nothing while it is
        /// null.
        /// </summary>
        private ReportModifyNode reportModify;
        // 可写的寄存器类型
        private DataWriteType[] regType = new DataWriteType[] {
            DataWriteType.X, DataWriteType.Y, 
            DataWriteType.M, DataWriteType.MP,
            DataWriteType.T, DataWriteType.C, DataWriteType.D,
            DataWriteType.R, DataWriteType.RW,
            DataWriteType.W, DataWriteType.MW,
            DataWriteType.DW,
            DataWriteType.FW, DataWriteType.SW
        };
        /// <summary>
        /// Enum names of regType in the same order, so index i in either array names the same type;
        /// both combo columns offer these texts.
        /// </summary>
        private String[] regTypeText;
        /// <summary>
        /// Index 0 maps to ReadWriteMode.Read and index 1 to ReadWrite; readWriteRemark holds the
        /// tooltip for the same index.
        /// </summary>
        private readonly String[] readWriteText = { "只读", "读写" };
        private readonly String[] readWriteRemark = { "上位机只能读取，不能改写", "上位机可读取和改写" };

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tcData;
        private System.Windows.Forms.TabPage tpSimple;
        private System.Windows.Forms.TabPage tpGroup;
        private System.Windows.Forms.DataGridView dgvSimple;
        private System.Windows.Forms.DataGridView dgvGroup;
        private System.Windows.Forms.ContextMenuStrip ContextSimple;
        private System.Windows.Forms.ToolStripMenuItem pmiSimpleDelete;
        private System.Windows.Forms.ContextMenuStrip ContextGroup;
        private System.Windows.Forms.ToolStripMenuItem pmiGroupDelete;

        public static ReportModifyForm Instance {
            get {
                if (instance == null)
                    instance = new ReportModifyForm();
                return instance;
            }
        }

        private ReportModifyForm() {
            this.InitializeComponent();
            this.dgvSimple.CurrentCellDirtyStateChanged += new EventHandler(dgvCurrentCellDirtyStateChanged);
            this.dgvGroup.CurrentCellDirtyStateChanged += new EventHandler(dgvCurrentCellDirtyStateChanged);
            this.dgvSimple.CellValueChanged += new DataGridViewCellEventHandler(dgvSimple_CellValueChanged);
            this.dgvGroup.CellValueChanged += new DataGridViewCellEventHandler(dgvGroup_CellValueChanged);
            this.dgvSimple.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvSimple_EditingControlShowing);
            this.dgvGroup.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvGroup_EditingControlShowing);
            // Must run before the loop below, which adds these texts to both grids' data-type
            // columns.
            this.regTypeText = this.getRegTypeTexts();
            this.dgvSimple.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvSimple_CellMouseDown);
            this.dgvGroup.CellMouseDown += new DataGridViewCellMouseEventHandler(dgvGroup_CellMouseDown);

            foreach (DataGridView iiDgv in new DataGridView[] { this.dgvSimple, this.dgvGroup }) {
                ((DataGridViewComboBoxColumn)iiDgv.Columns[2]).Items.AddRange(this.regTypeText);
                ((DataGridViewComboBoxColumn)iiDgv.Columns[3]).Items.AddRange(this.readWriteText);
            }
        }

        public ReportModifyNode ReportModify {
            set {
                // Ends editing while the old node is still attached, so a pending cell edit lands
                // in it before the grids are rebuilt.
                this.endEditAndDetach();
                this.reportModify = value;
                this.refreshGrid();
            }
        }

        private String[] getRegTypeTexts() {
            String[] texts = new String[this.regType.Length];
            for (int i = 0; i < texts.Length; ++i) {
                texts[i] = this.regType[i].ToString();
            }
            return texts;
        }

        private void refreshGrid() {
            // With no node, both grids stay empty. Otherwise rows are filled before they are
            // added, and each row's Tag points at the object held in the node's list.
            this.dgvSimple.Rows.Clear();
            this.dgvGroup.Rows.Clear();
            if (this.reportModify == null)
                return;

            DataGridViewRow row;
            foreach (var iiData in this.reportModify.Coils) {
                row = new DataGridViewRow();
                row.CreateCells(this.dgvSimple);
                this.modifyRowFromData(row, iiData);
                this.dgvSimple.Rows.Add(row);
            }
            foreach (var iiData in this.reportModify.Registers) {
                row = new DataGridViewRow();
                row.CreateCells(this.dgvGroup);
                this.modifyRowFromData(row, iiData);
                this.dgvGroup.Rows.Add(row);
            }
        }

        private void modifyRowFromData(DataGridViewRow row, ReportModifyData data) {
            row.Cells[0].Value = data.Descript;
            row.Cells[1].Value = this.GetAddressText(data.Address);
            // A DataFormat missing from regType shows as the first entry, X. Because
            // modifyRowToData copies every cell, any later edit of that row stores X.
            row.Cells[2].Value = this.regTypeText[this.getRegTypeIndex(data.DataFormat)];
            row.Cells[3].Value = readWriteText[this.getReadWriteIndex(data.RWMode)];
            row.Cells[3].ToolTipText = readWriteRemark[this.getReadWriteIndex(data.RWMode)];
            row.Tag = data;
        }

        private void endEditAndDetach() {
            if (this.reportModify == null)
                return;

            // EndEdit raises the value-changed handlers, which need reportModify, so the field is
            // cleared only afterwards.
            this.dgvSimple.EndEdit();
            this.dgvGroup.EndEdit();
            this.reportModify = null;
        }

        private int getRegTypeIndex(DataWriteType type) {
            int index = Array.IndexOf(this.regType, type);
            return index < 0 ? 0 : index;
        }

        private int getReadWriteIndex(ReadWriteMode mode) {
            switch (mode) {
                case ReadWriteMode.Read:
                    return 0;
                case ReadWriteMode.ReadWrite:
                    return 1;
            }
            // Any other mode shows as 只读.
            return 0;
        }

        private ReadWriteMode getReadWriteMode(int index) {
            if (index == 0)
                return ReadWriteMode.Read;
            if (index == 1)
                return ReadWriteMode.ReadWrite;
            // Only 0 and 1 occur, since the index comes from the two-entry readWriteText.
            return (ReadWriteMode)index;
        }

        private String GetAddressText(RegAddress address) {
            // The register text, as RegAddress.Parse reads it back; a row without address shows
            // nothing.
            return address == null ? "" : address.ToString();
        }

        private void modifyRowToData(DataGridViewRow row, ReportModifyData data) {
            // Copies every cell into data, not just the changed one. An empty address keeps the
            // old address, unknown type or mode texts keep the old values, and the mode tooltip
            // follows the chosen mode.
            data.Descript = row.Cells[0].Value as String;

            String address = row.Cells[1].Value as String;
            if (!String.IsNullOrEmpty(address))
                data.Address = RegAddress.Parse(address);

            int index = Array.IndexOf(this.regTypeText, row.Cells[2].Value as String);
            if (index >= 0)
                data.DataFormat = this.regType[index];

            index = Array.IndexOf(this.readWriteText, row.Cells[3].Value as String);
            if (index >= 0) {
                data.RWMode = this.getReadWriteMode(index);
                row.Cells[3].ToolTipText = readWriteRemark[index];
            }
        }

        private void dgvCurrentCellDirtyStateChanged(object sender, EventArgs e) {
            // Combo cells commit on each change so the choice reaches CellValueChanged, and so the
            // data, at once. Both grids are checked whatever the sender is.
            if (this.dgvSimple.CurrentCell != null && this.dgvSimple.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))
                this.dgvSimple.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (this.dgvGroup.CurrentCell != null && this.dgvGroup.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))
                this.dgvGroup.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dgvSimple_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (this.reportModify == null)
                return;

            // Header cells, with index -1, are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) {
                return;
            }

            DataGridViewRow row = this.dgvSimple.Rows[e.RowIndex];
            ReportModifyData data = row.Tag as ReportModifyData;
            // A row without a Tag was typed into the new-row line, so a ReportModifyData is
            // created, tied to the row and appended to Coils before the cells are copied.
            if (data == null) {
                data = new ReportModifyData();
                row.Tag = data;
                this.reportModify.Coils.Add(data);
            }
            this.modifyRowToData(row, data);
        }

        private void dgvGroup_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            if (this.reportModify == null)
                return;

            if (e.ColumnIndex < 0 || e.RowIndex < 0) {
                return;
            }

            DataGridViewRow row = this.dgvGroup.Rows[e.RowIndex];
            ReportModifyData data = row.Tag as ReportModifyData;
            // Same as for coils, except that new rows are appended to Registers.
            if (data == null) {
                data = new ReportModifyData();
                row.Tag = data;
                this.reportModify.Registers.Add(data);
            }
            this.modifyRowToData(row, data);
        }

        private void dgvSimple_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            TextBox textBox = e.Control as TextBox;
            if (textBox != null) {
                // Address text is forced to upper case. Other columns set the casing back to
                // Normal because the editing text box can be reused across cells.
                textBox.CharacterCasing = this.dgvSimple.CurrentCell.ColumnIndex == 1 ? CharacterCasing.Upper : CharacterCasing.Normal;
            }
        }

        private void dgvGroup_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            TextBox textBox = e.Control as TextBox;
            if (textBox != null) {
                textBox.CharacterCasing = this.dgvGroup.CurrentCell.ColumnIndex == 1 ? CharacterCasing.Upper : CharacterCasing.Normal;
            }
        }

        private void showContextMenu(DataGridView dgv, DataGridViewCellMouseEventArgs e, ContextMenuStrip contextMenu, List<ReportModifyData> list) {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewRow row = dgv.Rows[e.RowIndex];
            // A right click on an unselected row selects only that row. On a selected row the
            // current multi-row selection stays, so delete acts on all of it.
            if (!row.Selected) {
                dgv.ClearSelection();
                row.Selected = true;
            }
            // The list goes in the menu's Tag so that the delete handler knows whether to remove
            // from Coils or from Registers.
            contextMenu.Tag = list;
            contextMenu.Show(Cursor.Position);
        }

        // 删除
        private void deleteRows(DataGridView dgv, List<ReportModifyData> list) {
            foreach (DataGridViewRow row in dgv.SelectedRows) {
                if (row.IsNewRow)
                    continue;
                // The row's data is removed from the node's list as the row leaves the grid,
                // keeping the two in step; the new-row line is skipped.
                if (list != null && row.Tag != null)
                    list.Remove(row.Tag as ReportModifyData);
                dgv.Rows.Remove(row);
            }
        }

        private void pmiSimpleDelete_Click(object sender, EventArgs e) {
            this.deleteRows(this.dgvSimple, this.ContextSimple.Tag as List<ReportModifyData>);
        }

        private void pmiGroupDelete_Click(object sender, EventArgs e) {
            this.deleteRows(this.dgvGroup, this.ContextGroup.Tag as List<ReportModifyData>);
        }

        private void dgvSimple_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            // Without a node, no menu appears.
            if (this.reportModify == null)
                return;
            this.showContextMenu(this.dgvSimple, e, this.ContextSimple, this.reportModify.Coils);
        }

        private void dgvGroup_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e) {
            if (this.reportModify == null)
                return;
            this.showContextMenu(this.dgvGroup, e, this.ContextGroup, this.reportModify.Registers);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // Ends any pending edit into the node before the form goes away.
            endEditAndDetach();

            // Cleared so that Instance creates a new form the next time it is read.
            instance = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tcData = new System.Windows.Forms.TabControl();
            this.tpSimple = new System.Windows.Forms.TabPage();
            this.tpGroup = new System.Windows.Forms.TabPage();
            this.dgvSimple = new System.Windows.Forms.DataGridView();
            this.dgvGroup = new System.Windows.Forms.DataGridView();
            this.ContextSimple = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiSimpleDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ContextGroup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiGroupDelete = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSimple)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).BeginInit();
            this.tcData.SuspendLayout();
            this.tpSimple.SuspendLayout();
            this.tpGroup.SuspendLayout();
            this.ContextSimple.SuspendLayout();
            this.ContextGroup.SuspendLayout();
            this.SuspendLayout();

            this.tcData.Controls.Add(this.tpSimple);
            this.tcData.Controls.Add(this.tpGroup);
            this.tcData.Dock = DockStyle.Fill;

            this.tpSimple.Controls.Add(this.dgvSimple);
            this.tpSimple.Text = "单个数据";

            this.tpGroup.Controls.Add(this.dgvGroup);
            this.tpGroup.Text = "成组数据";

            foreach (DataGridView iiDgv in new DataGridView[] { this.dgvSimple, this.dgvGroup }) {
                iiDgv.Dock = DockStyle.Fill;
                iiDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                iiDgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Rows are deleted through the context menu, which also removes their data.
                iiDgv.AllowUserToDeleteRows = false;
                iiDgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "colTitle", HeaderText = "名称" });
                iiDgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "colAddress", HeaderText = "地址" });
                iiDgv.Columns.Add(new DataGridViewComboBoxColumn { Name = "colDataFormat", HeaderText = "数据类型" });
                iiDgv.Columns.Add(new DataGridViewComboBoxColumn { Name = "colReadWrite", HeaderText = "读写" });
            }

            this.ContextSimple.Items.AddRange(new ToolStripItem[] { this.pmiSimpleDelete });
            this.pmiSimpleDelete.Text = "删除";
            this.pmiSimpleDelete.Click += new EventHandler(this.pmiSimpleDelete_Click);

            this.ContextGroup.Items.AddRange(new ToolStripItem[] { this.pmiGroupDelete });
            this.pmiGroupDelete.Text = "删除";
            this.pmiGroupDelete.Click += new EventHandler(this.pmiGroupDelete_Click);

            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.tcData);
            this.Text = "上报数据";
            this.tpSimple.ResumeLayout(false);
            this.tpGroup.ResumeLayout(false);
            this.tcData.ResumeLayout(false);
            this.ContextSimple.ResumeLayout(false);
            this.ContextGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSimple)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGroup)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
