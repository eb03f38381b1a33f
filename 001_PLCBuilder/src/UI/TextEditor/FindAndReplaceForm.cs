/*
 * Find-and-replace tool window for a text editor control. ShowFor binds it to one editor, forgets
 * the remembered match and shows or hides the replace controls. Each button then goes through
 * FindNext or FindFrom: the whole document text is scanned with the case and whole-word options, a
 * hit is selected through SelectRange, and it is stored in lastFound. Replace overwrites lastFound
 * only while IsSelected says the editor still shows it. lastFound is cleared on ShowFor, on
 * closing, after a failed search and after any replace, so the next search starts from the caret
 * instead.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace PLCBuilder.UI.TextEditor
{
    /// <summary>
    /// Find and replace window of the code editor. One window serves one editor at a time (ShowFor);
    /// a match is selected in the editor and kept as a TextRange, so Replace acts on the match found
    /// last while it is still selected.
    /// </summary>
    public class FindAndReplaceForm : Form
    {
        private ICSharpCode.TextEditor.TextEditorControl editor;
        /// <summary>
        /// Where the next search continues from: just after this range going forward, or just
        /// before it going backward. It is used only while IsSelected still reports it selected;
        /// otherwise the caret offset is the starting point.
        /// </summary>
        private TextRange lastFound;

        private System.Windows.Forms.Label lblLookFor;
        private System.Windows.Forms.TextBox txtLookFor;
        private System.Windows.Forms.Label lblReplaceWith;
        private System.Windows.Forms.TextBox txtReplaceWith;
        private System.Windows.Forms.CheckBox chkMatchCase;
        private System.Windows.Forms.CheckBox chkMatchWholeWord;
        private System.Windows.Forms.Button btnFindPrevious;
        private System.Windows.Forms.Button btnFindNext;
        private System.Windows.Forms.Button btnReplace;
        private System.Windows.Forms.Button btnReplaceAll;

        public FindAndReplaceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the window for an editor, for finding only (isFind) or also replacing; a selection
        /// within one line becomes the text to look for.
        /// </summary>
        public void ShowFor(ICSharpCode.TextEditor.TextEditorControl editor, bool isFind)
        {
            bool replaceMode = !isFind;
            this.editor = editor;
            this.lastFound = null;
            SelectionManager sm = editor.ActiveTextAreaControl.SelectionManager;
            // Only a selection without a line break fills the single-line look-for box; otherwise
            // the previous text is kept.
            if (sm.HasSomethingSelected && sm.SelectedText.IndexOf('\n') < 0)
                txtLookFor.Text = sm.SelectedText;

            lblReplaceWith.Visible = txtReplaceWith.Visible = replaceMode;
            btnReplace.Visible = btnReplaceAll.Visible = replaceMode;
            this.Text = replaceMode ? "替换" : "查找";
            // Enter runs Replace in replace mode and Find Next in find mode.
            this.AcceptButton = replaceMode ? btnReplace : btnFindNext;

            // The window is shown, with the editor's form as owner, only when hidden; later calls
            // just re-target the editor and activate it.
            if (!this.Visible)
                this.Show(editor.FindForm());
            this.Activate();
            txtLookFor.Focus();
            txtLookFor.SelectAll();
        }

        /// <summary>
        /// Looks for the text from the last match (or the caret) on, wrapping round the document
        /// end once; selects and returns the match, or null.
        /// </summary>
        public TextRange FindNext(bool searchBackward)
        {
            string lookFor = txtLookFor.Text;
            if (editor == null || lookFor.Length == 0)
                return null;
            IDocument doc = editor.Document;
            string text = doc.TextContent;
            int start;
            // Example: lastFound at offset 10, length 3 gives start 13 forward or 9 backward. From
            // the caret, a backward search starts one before it, so a match beginning at the caret
            // is skipped.
            if (lastFound != null && IsSelected(lastFound))
                start = searchBackward ? lastFound.Offset - 1 : lastFound.Offset + lastFound.Length;
            else
                start = editor.ActiveTextAreaControl.Caret.Offset - (searchBackward ? 1 : 0);

            // A miss wraps once, to the document start forward or its last character backward.
            // With text "ab ab" and the match at 3 selected, the forward start is 5, which finds
            // nothing, and the wrap finds offset 0.
            int found = FindFrom(text, lookFor, start, searchBackward);
            if (found < 0)
                found = FindFrom(text, lookFor, searchBackward ? text.Length - 1 : 0, searchBackward);
            if (found < 0)
            {
                lastFound = null;
                MessageBox.Show("找不到\"" + lookFor + "\"", this.Text);
                return null;
            }
            lastFound = new TextRange(doc, found, lookFor.Length);
            SelectRange(lastFound);
            return lastFound;
        }

        private int FindFrom(string text, string lookFor, int start, bool searchBackward)
        {
            StringComparison cmp = chkMatchCase.Checked ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            if (searchBackward)
            {
                // Clamping keeps the compare inside the text: with a length-10 text, a 3-character
                // search and start 9, i begins at 7. A negative start, from a caret at 0, runs no
                // iteration and returns -1, so the caller wraps.
                for (int i = Math.Min(start, text.Length - lookFor.Length); i >= 0; i--)
                {
                    if (string.Compare(text, i, lookFor, 0, lookFor.Length, cmp) == 0 && IsWholeWordOk(text, i, lookFor.Length))
                        return i;
                }
                return -1;
            }
            for (int i = Math.Max(0, start); i <= text.Length - lookFor.Length; i++)
            {
                // IndexOf jumps to the next candidate; if it fails the whole-word test, i++ moves
                // one past it and the search resumes there.
                i = text.IndexOf(lookFor, i, cmp);
                if (i < 0)
                    return -1;
                if (IsWholeWordOk(text, i, lookFor.Length))
                    return i;
            }
            return -1;
        }

        private bool IsWholeWordOk(string text, int offset, int length)
        {
            if (!chkMatchWholeWord.Checked)
                return true;
            // A match passes only if the characters on both sides are not letters, digits or '_'.
            // For example, "ab" inside "x_ab" fails.
            bool before = offset > 0 && IsWordChar(text[offset - 1]);
            bool after = offset + length < text.Length && IsWordChar(text[offset + length]);
            return !before && !after;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_';
        }

        private bool IsSelected(TextRange range)
        {
            SelectionManager sm = editor.ActiveTextAreaControl.SelectionManager;
            // The text itself is not compared: something must be selected, the caret must sit at
            // the range start, and the selection must have the range's length.
            return sm.HasSomethingSelected && editor.ActiveTextAreaControl.Caret.Offset == range.Offset
                && sm.SelectedText.Length == range.Length;
        }

        private void SelectRange(TextRange range)
        {
            IDocument doc = editor.Document;
            editor.ActiveTextAreaControl.SelectionManager.SetSelection(
                doc.OffsetToPosition(range.Offset), doc.OffsetToPosition(range.Offset + range.Length));
            editor.ActiveTextAreaControl.ScrollToCaret();
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            FindNext(false);
        }

        private void btnFindPrevious_Click(object sender, EventArgs e)
        {
            FindNext(true);
        }

        /// <summary>
        /// Replaces the match found last if it is still selected, then moves on to the next one.
        /// </summary>
        private void btnReplace_Click(object sender, EventArgs e)
        {
            if (editor == null)
                return;
            if (lastFound != null && IsSelected(lastFound))
            {
                // Without a still-selected match, this block is skipped, so the first click only
                // finds and selects a match.
                editor.Document.Replace(lastFound.Offset, lastFound.Length, txtReplaceWith.Text);
                editor.ActiveTextAreaControl.SelectionManager.SetSelection(
                    editor.Document.OffsetToPosition(lastFound.Offset + txtReplaceWith.Text.Length),
                    editor.Document.OffsetToPosition(lastFound.Offset + txtReplaceWith.Text.Length));
                // The stored offset and length no longer describe the edited text, so FindNext
                // falls back to the caret offset.
                lastFound = null;
            }
            FindNext(false);
        }

        /// <summary>
        /// Replaces every match in the document as one edit (one undo step).
        /// </summary>
        private void btnReplaceAll_Click(object sender, EventArgs e)
        {
            string lookFor = txtLookFor.Text;
            if (editor == null || lookFor.Length == 0)
                return;
            string text = editor.Document.TextContent;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            int count = 0, pos = 0;
            int found;
            // Forward FindFrom never wraps, so the loop ends. Matches are taken from the unchanged
            // text without overlap. Example: "aaa", "aa" replaced by "b" gives one match at 0, pos
            // 2, and the result "ba".
            while ((found = FindFrom(text, lookFor, pos, false)) >= 0)
            {
                sb.Append(text, pos, found - pos).Append(txtReplaceWith.Text);
                pos = found + lookFor.Length;
                count++;
            }
            if (count > 0)
            {
                sb.Append(text, pos, text.Length - pos);
                // Building the result in sb and replacing the full text in one call keeps every
                // offset found above valid, because nothing changes mid-scan.
                editor.Document.Replace(0, text.Length, sb.ToString());
                lastFound = null;
            }
            MessageBox.Show("共替换" + count + "处", this.Text);
        }

        private void FindAndReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A stale range must not carry over when the window is shown again.
            this.lastFound = null;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblLookFor = new System.Windows.Forms.Label();
            this.txtLookFor = new System.Windows.Forms.TextBox();
            this.lblReplaceWith = new System.Windows.Forms.Label();
            this.txtReplaceWith = new System.Windows.Forms.TextBox();
            this.chkMatchCase = new System.Windows.Forms.CheckBox();
            this.chkMatchWholeWord = new System.Windows.Forms.CheckBox();
            this.btnFindPrevious = new System.Windows.Forms.Button();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.btnReplace = new System.Windows.Forms.Button();
            this.btnReplaceAll = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblLookFor
            // 
            this.lblLookFor.AutoSize = true;
            this.lblLookFor.Location = new System.Drawing.Point(12, 15);
            this.lblLookFor.Name = "lblLookFor";
            this.lblLookFor.Text = "查找内容:";
            // 
            // txtLookFor
            // 
            this.txtLookFor.Location = new System.Drawing.Point(90, 12);
            this.txtLookFor.Name = "txtLookFor";
            this.txtLookFor.Size = new System.Drawing.Size(250, 21);
            this.txtLookFor.TabIndex = 0;
            // 
            // lblReplaceWith
            // 
            this.lblReplaceWith.AutoSize = true;
            this.lblReplaceWith.Location = new System.Drawing.Point(12, 42);
            this.lblReplaceWith.Name = "lblReplaceWith";
            this.lblReplaceWith.Text = "替换为:";
            // 
            // txtReplaceWith
            // 
            this.txtReplaceWith.Location = new System.Drawing.Point(90, 39);
            this.txtReplaceWith.Name = "txtReplaceWith";
            this.txtReplaceWith.Size = new System.Drawing.Size(250, 21);
            this.txtReplaceWith.TabIndex = 1;
            // 
            // chkMatchCase
            // 
            this.chkMatchCase.AutoSize = true;
            this.chkMatchCase.Location = new System.Drawing.Point(14, 70);
            this.chkMatchCase.Name = "chkMatchCase";
            this.chkMatchCase.TabIndex = 2;
            this.chkMatchCase.Text = "区分大小写";
            // 
            // chkMatchWholeWord
            // 
            this.chkMatchWholeWord.AutoSize = true;
            this.chkMatchWholeWord.Location = new System.Drawing.Point(130, 70);
            this.chkMatchWholeWord.Name = "chkMatchWholeWord";
            this.chkMatchWholeWord.TabIndex = 3;
            this.chkMatchWholeWord.Text = "全字匹配";
            // 
            // btnFindPrevious
            // 
            this.btnFindPrevious.Location = new System.Drawing.Point(14, 100);
            this.btnFindPrevious.Name = "btnFindPrevious";
            this.btnFindPrevious.Size = new System.Drawing.Size(76, 25);
            this.btnFindPrevious.TabIndex = 4;
            this.btnFindPrevious.Text = "查找上一个";
            this.btnFindPrevious.Click += new System.EventHandler(this.btnFindPrevious_Click);
            // 
            // btnFindNext
            // 
            this.btnFindNext.Location = new System.Drawing.Point(96, 100);
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.Size = new System.Drawing.Size(76, 25);
            this.btnFindNext.TabIndex = 5;
            this.btnFindNext.Text = "查找下一个";
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.Location = new System.Drawing.Point(178, 100);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(76, 25);
            this.btnReplace.TabIndex = 6;
            this.btnReplace.Text = "替换";
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnReplaceAll
            // 
            this.btnReplaceAll.Location = new System.Drawing.Point(260, 100);
            this.btnReplaceAll.Name = "btnReplaceAll";
            this.btnReplaceAll.Size = new System.Drawing.Size(80, 25);
            this.btnReplaceAll.TabIndex = 7;
            this.btnReplaceAll.Text = "全部替换";
            this.btnReplaceAll.Click += new System.EventHandler(this.btnReplaceAll_Click);
            // 
            // FindAndReplaceForm
            // 
            this.ClientSize = new System.Drawing.Size(354, 137);
            this.Controls.Add(this.lblLookFor);
            this.Controls.Add(this.txtLookFor);
            this.Controls.Add(this.lblReplaceWith);
            this.Controls.Add(this.txtReplaceWith);
            this.Controls.Add(this.chkMatchCase);
            this.Controls.Add(this.chkMatchWholeWord);
            this.Controls.Add(this.btnFindPrevious);
            this.Controls.Add(this.btnFindNext);
            this.Controls.Add(this.btnReplace);
            this.Controls.Add(this.btnReplaceAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FindAndReplaceForm";
            this.ShowInTaskbar = false;
            this.Text = "查找";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindAndReplaceForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
