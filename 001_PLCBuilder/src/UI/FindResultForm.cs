/*
 * Dockable grid of search hits, kept as one shared instance. ShowFindResult adds one row per
 * LadFindResult with its program name, a valid flag, a one-based row and the found content, and
 * stores the hit in the row's Tag. A double click or the context menu's 定位到程序 hands the current
 * row's hit to MainForm.SelectFindResult. Disposing clears the shared instance, so the next
 * Instance access builds a new form.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Collections.Generic;
    using WeifenLuo.WinFormsUI.Docking;
    using System.Windows.Forms;
    using PLCBuilder.Doc;

    public class FindResultForm : DockContent {
        private static FindResultForm instance;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DataGridView dgvFindResult;

        public static FindResultForm Instance {
            get {
                if (instance == null)
                    instance = new FindResultForm();
                return instance;
            }
        }

        private FindResultForm() {
            this.InitializeComponent();
        }

        public void ClearFindResult() {
            this.dgvFindResult.Rows.Clear();
        }

        /// <summary>
        /// Appends the hits of one search after existing rows, so callers clear first for a new
        /// search. Null or empty results add nothing and still return true.
        /// </summary>
        public bool ShowFindResult(String findContent, List<LadFindResult> findResult) {
            if (findResult == null)
                return true;
            if (findResult.Count == 0)
                return true;

            bool isValid = true;

            DataGridViewRow row;
            foreach (var iiValueItem in findResult) {
                isValid = true;
                row = new DataGridViewRow();
                row.CreateCells(this.dgvFindResult);
                // Instructions show Para0 and Parameter joined by a space; other items show their
                // Convert.ToString text. Row is zero-based, so a hit on row 0 shows as 1.
                row.SetValues(iiValueItem.Node.ShowName, isValid, iiValueItem.Row + 1, iiValueItem.FindItem is PLCBuilder.Doc.Data.Instruct ins ? ins.Para0 + " " + ins.Parameter : Convert.ToString(iiValueItem.FindItem));
                row.Tag = iiValueItem;
                this.dgvFindResult.Rows.Add(row);
            }

            return true;
        }

        private void pmiReset_Click(object sender, EventArgs e) {
            this.dgvFindResult.Rows.Clear();
        }

        private void pmiOpenDocument_Click(object sender, EventArgs e) {
            // Passes null event args; the double-click handler reads only CurrentRow, so the menu
            // opens the same hit a double click would.
            dgvFindResult_CellMouseDoubleClick(sender, null);
        }

        private void dgvFindResult_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            if (this.dgvFindResult.CurrentRow == null)
                return;

            // The tag holds the hit set in ShowFindResult; its program opens at the hit's row.
            MainForm.Instance.SelectFindResult((LadFindResult)this.dgvFindResult.CurrentRow.Tag);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // Cleared so that Instance builds a fresh form after this one is closed and disposed.
            instance = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.dgvFindResult = new System.Windows.Forms.DataGridView();
            ContextMenuStrip pmFindResult = new ContextMenuStrip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFindResult)).BeginInit();
            this.SuspendLayout();

            pmFindResult.Items.Add("清除结果", null, new EventHandler(this.pmiReset_Click));
            pmFindResult.Items.Add("定位到程序", null, new EventHandler(this.pmiOpenDocument_Click));

            this.dgvFindResult.AllowUserToAddRows = false;
            this.dgvFindResult.AllowUserToDeleteRows = false;
            this.dgvFindResult.ReadOnly = true;
            this.dgvFindResult.RowHeadersVisible = false;
            this.dgvFindResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvFindResult.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFindResult.Dock = DockStyle.Fill;
            this.dgvFindResult.Columns.Add(new DataGridViewTextBoxColumn { Name = "colRung", HeaderText = "程序" });
            this.dgvFindResult.Columns.Add(new DataGridViewCheckBoxColumn { Name = "colValid", HeaderText = "有效" });
            this.dgvFindResult.Columns.Add(new DataGridViewTextBoxColumn { Name = "colRow", HeaderText = "行" });
            this.dgvFindResult.Columns.Add(new DataGridViewTextBoxColumn { Name = "colContent", HeaderText = "内容" });
            this.dgvFindResult.ContextMenuStrip = pmFindResult;
            this.dgvFindResult.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvFindResult_CellMouseDoubleClick);

            this.ClientSize = new System.Drawing.Size(600, 240);
            this.Controls.Add(this.dgvFindResult);
            this.Text = "查找结果";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFindResult)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
