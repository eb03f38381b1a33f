/*
 * Tool window that lists every occurrence of a text in one editor's document and jumps to a chosen
 * one. The constructor binds the editor, makes the editor's form its owner and takes the search
 * text from a one-line selection. Search, run by the button or Enter, rebuilds results and the
 * list box together, so list index i always matches results[i]. The double-click handler turns
 * that entry back into an editor selection.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace PLCBuilder.UI.TextEditor
{
    /// <summary>
    /// Search window of the code editor: lists every line holding the text (case ignored);
    /// double-clicking an entry selects that match in the editor.
    /// </summary>
    public class SearchForm : Form
    {
        private ICSharpCode.TextEditor.TextEditorControl editor;
        /// <summary>
        /// Match ranges, kept parallel to listResult.Items.
        /// </summary>
        private List<TextRange> results = new List<TextRange>();

        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.ListBox listResult;

        public SearchForm(ICSharpCode.TextEditor.TextEditorControl editor)
        {
            InitializeComponent();
            this.editor = editor;
            this.Owner = editor.FindForm();
            SelectionManager sm = editor.ActiveTextAreaControl.SelectionManager;
            if (sm.HasSomethingSelected && sm.SelectedText.IndexOf('\n') < 0)
                txtSearch.Text = sm.SelectedText;
        }

        /// <summary>
        /// Fills the list with one entry per match: its line number (from 1) and the line text.
        /// </summary>
        public int Search()
        {
            results.Clear();
            listResult.Items.Clear();
            string lookFor = txtSearch.Text;
            if (lookFor.Length == 0)
                return 0;
            IDocument doc = editor.Document;
            string text = doc.TextContent;
            int found = text.IndexOf(lookFor, 0, StringComparison.OrdinalIgnoreCase);
            while (found >= 0)
            {
                // Line start is one past the previous '\n', or 0 when there is none. For "ab\ncd"
                // with found 3, LastIndexOf gives 2, so lineStart is 3. Trim also drops a trailing
                // '\r'.
                int lineStart = text.LastIndexOf('\n', Math.Max(0, found - 1)) + 1;
                int lineEnd = text.IndexOf('\n', found);
                if (lineEnd < 0)
                    lineEnd = text.Length;
                results.Add(new TextRange(doc, found, lookFor.Length));
                listResult.Items.Add("行" + (doc.OffsetToPosition(found).Line + 1) + ": " + text.Substring(lineStart, lineEnd - lineStart).Trim());
                // The search resumes after the match's end, so matches never overlap. A line with
                // two matches gets two entries.
                found = text.IndexOf(lookFor, found + lookFor.Length, StringComparison.OrdinalIgnoreCase);
            }
            this.Text = "搜索 - " + results.Count + "处";
            return results.Count;
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void listResult_DoubleClick(object sender, EventArgs e)
        {
            int index = listResult.SelectedIndex;
            // SelectedIndex is -1 when nothing is selected.
            if (index < 0 || index >= results.Count)
                return;
            TextRange range = results[index];
            IDocument doc = editor.Document;
            editor.ActiveTextAreaControl.SelectionManager.SetSelection(
                doc.OffsetToPosition(range.Offset), doc.OffsetToPosition(range.Offset + range.Length));
            editor.ActiveTextAreaControl.ScrollToCaret();
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.listResult = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // txtSearch
            // 
            this.txtSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSearch.Location = new System.Drawing.Point(12, 12);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(290, 21);
            this.txtSearch.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnSearch.Location = new System.Drawing.Point(308, 10);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(64, 25);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Text = "搜索";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // listResult
            // 
            this.listResult.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listResult.IntegralHeight = false;
            this.listResult.Location = new System.Drawing.Point(12, 42);
            this.listResult.Name = "listResult";
            this.listResult.Size = new System.Drawing.Size(360, 208);
            this.listResult.TabIndex = 2;
            this.listResult.DoubleClick += new System.EventHandler(this.listResult_DoubleClick);
            // 
            // SearchForm
            // 
            this.AcceptButton = this.btnSearch;
            this.ClientSize = new System.Drawing.Size(384, 262);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.listResult);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "SearchForm";
            this.ShowInTaskbar = false;
            this.Text = "搜索";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
