/*
 * Adds 编辑 → 查找 (Ctrl+F) to the main menu and runs a text search over every program of the current
 * project. The menu handler shows a small dialog built in code. FindInProject then asks the
 * current PLC for hits, clears and refills the find-result window, and opens that window below the
 * main window. SelectFindResult leads back from a hit: it opens the hit's program window and
 * searches that window's child controls for a text editor, where it places the caret. The project
 * and the result window are both reached through their shared singletons.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PLCBuilder.Doc;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 主窗口：编辑 → 查找（在项目的所有程序中查找，结果列在查找结果窗口）
    /// </summary>
    public partial class MainForm
    {
        private ToolStripMenuItem menuFind;

        /// <summary>
        /// FindReplaceForm finds in the structured-text editor, which this program does not have,
        /// so nothing ever sets it.
        /// </summary>
        public FindReplaceForm.CodeBoxForm CurrentSTEditor { get; set; }

        private void InitFindMenu()
        {
            ToolStripMenuItem menuEdit = null;
            // Looks for an existing 编辑 menu by caption. There is no break, so the last item with
            // that text wins, and an item of another type with that text gives null through the as
            // cast.
            foreach (ToolStripItem item in menuMain.Items)
            {
                if (item.Text == "编辑")
                    menuEdit = item as ToolStripMenuItem;
            }
            if (menuEdit == null)
            {
                menuEdit = new ToolStripMenuItem("编辑");
                // With no 编辑 menu yet, a new one goes in at index 1, just after the first
                // top-level item, which is 文件 when the constructor's own menu comes first.
                menuMain.Items.Insert(1, menuEdit);
            }
            menuFind = new ToolStripMenuItem("查找", null, OnFindInProject);
            menuFind.ShortcutKeys = Keys.Control | Keys.F;
            menuEdit.DropDownItems.Add(menuFind);
        }

        /// <summary>
        /// Searches every program of the project and lists the hits; says so when there are none.
        /// </summary>
        public List<LadFindResult> FindInProject(string content, MatchRegular regular)
        {
            // A fresh list is made for each search. FindCurContent gets it by ref and the hits end
            // up in it, so results.Count below is the number of hits.
            List<LadFindResult> results = new List<LadFindResult>();
            BuildHelper.Instance.PLC.FindCurContent(regular, content, null, ref results);

            // Old hits are cleared before the new ones are shown, so the window never mixes two
            // searches. On zero hits the window is still refilled, empty, but it is not opened.
            FindResultForm.Instance.ClearFindResult();
            FindResultForm.Instance.ShowFindResult(content, results);
            if (results.Count == 0)
            {
                SetStatusText("未找到 \"" + content + "\"");
                MessageBox.Show(this, "在项目的程序中未找到 \"" + content + "\"。", "查找", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return results;
            }
            SetStatusText("查找 \"" + content + "\"：找到 " + results.Count + " 处");
            // The window is placed only when it is hidden, so a window the user has moved keeps
            // its place on later searches.
            if (!FindResultForm.Instance.Visible)
            {
                // 结果窗口放在主窗口下部、项目树右侧
                Rectangle r = Bounds;
                FindResultForm.Instance.StartPosition = FormStartPosition.Manual;
                // With main bounds (0, 0, 1000, 700) the result window lands at (280, 440), 700
                // wide and 220 high. That is 20 px right of the 260-px project tree and 40 px
                // above the main window's bottom edge.
                FindResultForm.Instance.Bounds = new Rectangle(r.Left + 280, r.Bottom - 260, r.Width - 300, 220);
                // Show(this) makes it a window owned by the main form.
                FindResultForm.Instance.Show(this);
            }
            return results;
        }

        /// <summary>
        /// Opens the hit's program and puts the caret at the hit's row and column; returns the
        /// program's window, null when the program has none.
        /// </summary>
        public DockContent SelectFindResult(LadFindResult hit)
        {
            // When the node has no editor window, null is returned and nothing gets focus.
            DockContent editForm = ShowEditForm(hit.Node);
            if (editForm == null)
                return null;
            ICSharpCode.TextEditor.TextEditorControl editor = FindTextEditor(editForm);
            // A window with no text editor inside is still shown and returned; only the caret step
            // is skipped.
            if (editor != null)
            {
                // TextLocation takes the column first, then the row.
                editor.ActiveTextAreaControl.Caret.Position = new ICSharpCode.TextEditor.TextLocation(hit.Col, hit.Row);
                editor.ActiveTextAreaControl.ScrollToCaret();
                editor.Focus();
            }
            return editForm;
        }

        /// <summary>
        /// Depth-first search of the control tree. Each child is tested itself, and its own
        /// children are searched only when it is not an editor. The first editor found is returned,
        /// or null when there is none.
        /// </summary>
        private static ICSharpCode.TextEditor.TextEditorControl FindTextEditor(Control parent)
        {
            foreach (Control ctl in parent.Controls)
            {
                ICSharpCode.TextEditor.TextEditorControl editor = ctl as ICSharpCode.TextEditor.TextEditorControl ?? FindTextEditor(ctl);
                if (editor != null)
                    return editor;
            }
            return null;
        }

        private void OnFindInProject(object sender, EventArgs e)
        {
            // The dialog is built anew on each call and disposed with its controls at the end of
            // the using block. FindInProject runs inside that block, after the modal dialog has
            // closed.
            using (Form dlg = new Form())
            {
                TextBox txtContent = new TextBox { Left = 80, Top = 14, Width = 220 };
                CheckBox ckWholeWord = new CheckBox { Left = 80, Top = 44, Width = 220, Text = "单词全匹配" };
                Button btnOk = new Button { Left = 140, Top = 76, Width = 75, Text = "查找", DialogResult = DialogResult.OK };
                Button btnCancel = new Button { Left = 225, Top = 76, Width = 75, Text = "取消", DialogResult = DialogResult.Cancel };
                dlg.Controls.Add(new Label { Left = 10, Top = 17, Width = 70, Text = "查找内容" });
                dlg.Controls.AddRange(new Control[] { txtContent, ckWholeWord, btnOk, btnCancel });
                dlg.Text = "在项目中查找";
                dlg.ClientSize = new System.Drawing.Size(315, 112);
                dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.MaximizeBox = dlg.MinimizeBox = false;
                // Enter triggers 查找 and Esc triggers 取消.
                dlg.AcceptButton = btnOk;
                dlg.CancelButton = btnCancel;
                // Cancel, closing the dialog, or an empty search text all end here without a
                // search.
                if (dlg.ShowDialog(this) != DialogResult.OK || txtContent.Text.Length == 0)
                    return;
                // A ticked check box selects MatchRegular.WholeWorld; otherwise no match option is
                // passed.
                FindInProject(txtContent.Text, ckWholeWord.Checked ? MatchRegular.WholeWorld : MatchRegular.None);
            }
        }
    }
}
