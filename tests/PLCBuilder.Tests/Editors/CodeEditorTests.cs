/*
 * Drives the C function editor of a fresh project through its text area, undo, find dialog,
 * toolbar and font, and checks that the node's stored body follows each edit. The first test also
 * saves the project into a temporary folder, reloads it through BuildHelper, and compares both the
 * reloaded node and a newly opened editor with the text captured before saving. Both tests work on
 * BuildHelper.Instance's shared project and the single MainForm, which is why the class sits in
 * the WinForms collection, whose tests xUnit runs one at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ICSharpCode.TextEditor;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using PLCBuilder.UI.TextEditor;
using Xunit;

namespace PLCBuilder.Tests.Editors
{
    /// <summary>
    /// The C function editor: what is typed is kept in the node, undo takes back the last line,
    /// find selects the word, and the text comes back after the project is saved and reopened.
    /// </summary>
    [Collection("WinForms")]
    public class CodeEditorTests
    {
        /// <summary>
        /// Returns the first TextEditorControl among the form's direct children, or null; nested
        /// containers are not searched, so the editor must sit directly on the form.
        /// </summary>
        static TextEditorControl EditorOf(Form form)
        {
            foreach (Control c in form.Controls)
                if (c is TextEditorControl)
                    return (TextEditorControl)c;
            return null;
        }

        [Fact]
        public void TypeUndoFindSaveReopen_KeepsTheText()
        {
            // A fresh GUID-named folder keeps each run from reusing or clashing with files left by
            // an earlier one.
            string dir = Path.Combine(Path.GetTempPath(), "editors_c_" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
                PLC plc = BuildHelper.Instance.PLC;
                // The project name becomes the saved file's base name, which the reload below
                // rebuilds as cfunc plus PLC.Suffix.
                plc.ProjectName = "cfunc";
                CodeFuncNode node = plc.ComCFuncProgram;

                CodeEditorForm form = (CodeEditorForm)node.GetEditForm();
                TextEditorControl editor = EditorOf(form);
                TextArea area = editor.ActiveTextAreaControl.TextArea;
                // An empty selection at the end puts the caret after whatever default text the
                // body already holds, which is why the checks use EndsWith rather than Equal.
                area.Select(area.TextLength, 0);
                area.InsertString("int alpha = 1;\r\n");
                area.InsertString("int beta = alpha;\r\n");
                Assert.EndsWith("int alpha = 1;\r\nint beta = alpha;\r\n", node.CfuncBody.CfuncContent);
                Assert.True(node.IsChanged());

                // One Undo must take back only the second insert, leaving the alpha line at the
                // end of the body.
                form.Undo();
                Assert.EndsWith("int alpha = 1;\r\n", node.CfuncBody.CfuncContent);
                Assert.DoesNotContain("beta", node.CfuncBody.CfuncContent);

                // The form is shown before Find, and the dialog is then looked up among
                // Application.OpenForms, since Find returns nothing.
                form.Show();
                form.Find();
                FindAndReplaceForm find = null;
                foreach (Form f in Application.OpenForms)
                    if (f is FindAndReplaceForm)
                        find = (FindAndReplaceForm)f;
                Assert.NotNull(find);
                find.Controls["txtLookFor"].Text = "alpha";
                TextRange found = find.FindNext(false);
                Assert.NotNull(found);
                Assert.Equal("alpha", editor.ActiveTextAreaControl.SelectionManager.SelectedText);
                // The reported offset must equal the first index of alpha in the stored body,
                // tying the dialog's offsets to the node's text.
                Assert.Equal(node.CfuncBody.CfuncContent.IndexOf("alpha"), found.Offset);
                find.Close();
                form.Close();

                // The body is captured after the undo, so the saved and reloaded text must hold
                // the alpha line but not the beta line.
                string text = node.CfuncBody.CfuncContent;
                Assert.True(plc.Save(dir, true, false));
                Assert.False(node.IsChanged());
                Assert.True(BuildHelper.Instance.LoadPLCFromFile(Path.Combine(dir, "cfunc." + PLC.Suffix)));
                // After the reload the shared project is a new object, so the program is found by
                // Uid; NotSame shows it was read back from disk.
                CodeFuncNode back = BuildHelper.Instance.PLC.CFuncPrograms.Programs.Find(n => n.Uid == node.Uid);
                Assert.NotSame(node, back);
                Assert.Equal(text, back.CfuncBody.CfuncContent);
                CodeEditorForm reopened = (CodeEditorForm)back.GetEditForm();
                // The reopened editor must be filled from the loaded body, not only the node.
                Assert.Equal(text, EditorOf(reopened).Text);
                reopened.Dispose();
            }
            finally
            {
                // Resets the shared project whatever the outcome, so later tests in the collection
                // do not see this project.
                BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void OneEditorAProgram_ToolbarUndoRedo_FontReachesTheText_NewProjectClosesIt()
        {
            MainForm main = MainForm.Instance;
            // The menu items are found by their displayed text; changing either caption breaks
            // this lookup.
            ToolStripMenuItem newProject = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "文件").DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "新建");
            // Starting with New gives the test a fresh project through the same path the user
            // takes.
            newProject.PerformClick();
            CodeFuncNode node = BuildHelper.Instance.PLC.ComCFuncProgram;
            CodeEditorForm form = (CodeEditorForm)main.ShowEditForm(node);
            // Showing the same node again must return the same form instead of opening a second
            // editor.
            Assert.Same(form, main.ShowEditForm(node));

            TextEditorControl editor = EditorOf(form);
            TextArea area = editor.ActiveTextAreaControl.TextArea;
            area.Select(area.TextLength, 0);
            area.InsertString("int gamma;");
            // MenuStrip derives from ToolStrip, so it is excluded to reach the form's own toolbar.
            ToolStrip toolbar = form.Controls.OfType<ToolStrip>().First(t => !(t is MenuStrip));
            toolbar.Items.Cast<ToolStripItem>().First(i => i.Text == "撤销").PerformClick();
            Assert.DoesNotContain("gamma", node.CfuncBody.CfuncContent);
            toolbar.Items.Cast<ToolStripItem>().First(i => i.Text == "重做").PerformClick();
            Assert.Contains("gamma", node.CfuncBody.CfuncContent);

            // The font is set on the outer control but must reach the inner text area that draws
            // the text.
            editor.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 20f);
            Assert.Equal(20f, area.Font.Size);

            // A second New must dispose the editor opened for the old project's program.
            newProject.PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
