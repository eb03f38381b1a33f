/*
 * Checks, one at a time, small rules the editors depend on: parsing register text, taking a
 * binding group from a dotted key, the find dialog's case and whole-word options, how the report
 * grid treats a cleared address, error code texts, and saving and loading a C function's body
 * file. Most tests build their objects directly instead of going through MainForm; the binding
 * test replaces BuildHelper's shared project with a new one.
 */
using System;
using System.IO;
using System.Reflection;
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
    /// The rules the editor jobs rest on: register text, binding groups, find options, the report
    /// grid's address rule, error texts and the C function's own file.
    /// </summary>
    [Collection("WinForms")]
    public class EditorRulesTests
    {
        [Fact]
        public void RegisterText_ParseReadsWhatToStringWrites_AndRejectsOtherText()
        {
            // Parse splits the letter prefix into regType and the digits into address; the Y7 line
            // then checks that ToString writes text Parse reads back unchanged.
            RegAddress d = RegAddress.Parse("D100");
            Assert.Equal(MotionController.RegType.D, d.regType);
            Assert.Equal(100, d.address);
            Assert.Equal("Y7", RegAddress.Parse(new RegAddress(MotionController.RegType.Y, 7).ToString()).ToString());
            // Each of these must give null rather than throw: empty text, digits alone, a letter
            // alone, an unknown letter, a sign, trailing characters and a lower-case prefix.
            foreach (string bad in new[] { "", "100", "D", "Q5", "D-1", "D1x", "d100" })
                Assert.Null(RegAddress.Parse(bad));
        }

        [Fact]
        public void BindingGroup_DefaultsToTheProjectVariables_AndAnUnknownGroupListsNothing()
        {
            // The group is the text after the last dot; a trailing dot or null falls back to DT.
            Assert.Equal("G1", ParamData.GetDataGUID("a.b.G1"));
            Assert.Equal("DT", ParamData.GetDataGUID("pa."));
            Assert.Equal("DT", ParamData.GetDataGUID(null));
            Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
            Assert.Empty(ParamData.GetDataListFromGUId("NoSuchGroup"));

            // A project without variables still offers the form's placeholder "pa".
            ExtInterNode node = new ExtInterNode();
            using (ExtInterForm form = new ExtInterForm(node))
            {
                // Controls.Find with true searches nested containers as well as the form's direct
                // children.
                ComboBox combo = (ComboBox)form.Controls.Find("comboBoxVar", true)[0];
                Assert.Equal("pa", ((ParamData)combo.SelectedItem).VarName);
            }
        }

        [Fact]
        public void FindNext_HonoursCaseAndWholeWord_AndWrapsRound()
        {
            TextEditorControl editor = new TextEditorControl();
            editor.Text = "Alpha alphabet alpha";
            using (FindAndReplaceForm find = new FindAndReplaceForm())
            {
                // ShowFor attaches the dialog to this editor so FindNext searches its text.
                find.ShowFor(editor, true);
                find.Controls["txtLookFor"].Text = "alpha";
                ((CheckBox)find.Controls["chkMatchCase"]).Checked = true;
                ((CheckBox)find.Controls["chkMatchWholeWord"]).Checked = true;
                // In Alpha alphabet alpha only the lower-case alpha at 15 qualifies: Alpha at 0
                // differs in case and alphabet at 6 is not a whole word.
                Assert.Equal(15, find.FindNext(false).Offset);
                // Searching again finds the same sole match, so the search wraps round rather than
                // returning null.
                Assert.Equal(15, find.FindNext(false).Offset);
                ((CheckBox)find.Controls["chkMatchCase"]).Checked = false;
                // Without match case Alpha at 0 also qualifies, and the search from 15 wraps round
                // to it.
                Assert.Equal(0, find.FindNext(false).Offset);
                // With true the result is still 15, the only other whole-word match.
                Assert.Equal(15, find.FindNext(true).Offset);
            }
            editor.Dispose();
        }

        [Fact]
        public void ReportGrid_EmptyAddressKeepsTheOldOne()
        {
            ReportModifyNode node = new ReportModifyNode();
            ReportModifyForm form = (ReportModifyForm)node.GetEditForm();
            try
            {
                // The grid is private, so reflection reads the dgvGroup field; renaming that field
                // breaks this test.
                DataGridView grid = (DataGridView)typeof(ReportModifyForm).GetField("dgvGroup", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                int r = grid.Rows.Add();
                // Writing R20 and then clearing the cell must leave the single register at R20: an
                // empty address keeps the old value instead of erasing the row.
                grid.Rows[r].Cells[1].Value = "R20";
                grid.Rows[r].Cells[1].Value = "";
                ReportModifyData data = Assert.Single(node.Registers);
                Assert.Equal(MotionController.RegType.R, data.Address.regType);
                Assert.Equal(20, data.Address.address);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void ErrorTexts_ComeFromTheCode_AndACodeWithoutTextShowsItsName()
        {
            // CnMsg is the text tied to the code, while EngMsg is the enum member's name.
            ErrMsg err = new ErrMsg();
            err.err = ErrCode.Err_NodeAlone;
            Assert.Equal("节点单独输出", err.CnMsg);
            Assert.Equal("Err_NodeAlone", err.EngMsg);
            // A code without CnMsg text falls back to its name.
            err.err = ErrCode.Err_UnknownErr;
            Assert.Equal("Err_UnknownErr", err.CnMsg);
        }

        [Fact]
        public void CFunctionFile_KeepsChineseText_AndAMissingFileLeavesTheText()
        {
            // The folder is passed with a trailing separator and created before Save writes into
            // it.
            string dir = Path.Combine(Path.GetTempPath(), "editors_cf_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            try
            {
                CodeFuncNode node = new CodeFuncNode();
                // The body holds non-ASCII characters, so a save or load that loses them fails the
                // check.
                node.CfuncBody.CfuncContent = "// 温度\r\nint t;\r\n";
                Assert.True(node.Save(dir, false));

                CodeFuncNode other = new CodeFuncNode();
                // Only the Uid is copied, and that is enough for the second node to load what the
                // first saved.
                other.Uid = node.Uid;
                Assert.True(other.Load(dir));
                Assert.Equal("// 温度\r\nint t;\r\n", other.CfuncBody.CfuncContent);

                CodeFuncNode missing = new CodeFuncNode();
                string before = missing.CfuncBody.CfuncContent;
                // A node with no file in the folder still reports success and keeps its default
                // body.
                Assert.True(missing.Load(dir));
                Assert.Equal(before, missing.CfuncBody.CfuncContent);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
