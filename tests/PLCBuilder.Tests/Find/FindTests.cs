/*
 * Builds a small project in memory with two C function programs, searches it with
 * PLC.FindCurContent under each match option, and checks each hit's program, zero-based row and
 * column and matched line. The same hits are passed to the shared FindResultForm to check its
 * grid, and to MainForm.SelectFindResult to check that the program opens with the caret on the
 * hit. These projects come from new PLC and never replace BuildHelper's shared project.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace PLCBuilder.Tests.Find
{
    /// <summary>
    /// 在项目的程序中查找：PLC.FindCurContent 的命中、查找结果窗口的列表、双击打开命中的程序。
    /// </summary>
    [Collection("WinForms")]
    public class FindTests
    {
        private static PLC NewProject(out CodeFuncNode first, out CodeFuncNode second)
        {
            PLC plc = new PLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
            // Rows of the first body: pulse_cnt as a whole word on row 0 at column 4, and
            // pulse_cnt2 on row 3.
            first = AddCFunction(plc, "轴控制", "int pulse_cnt;\r\nvoid axis(void)\r\n{\r\n    pulse_cnt2 = 0;\r\n}\r\n");
            // The second body has pulse_cnt as a whole word on row 2, indented by four spaces.
            second = AddCFunction(plc, "计数", "void count(void)\r\n{\r\n    pulse_cnt++;\r\n}\r\n");
            return plc;
        }

        private static CodeFuncNode AddCFunction(PLC plc, string name, string text)
        {
            // The new node is added to the project's C function list, where the search looks.
            CodeFuncNode node = (CodeFuncNode)plc.CFuncPrograms.CreateChildProgram();
            plc.CFuncPrograms.Add(node);
            node.ShowName = name;
            node.CfuncBody.CfuncContent = text;
            return node;
        }

        private static List<LadFindResult> Find(PLC plc, MatchRegular regular, string content)
        {
            List<LadFindResult> results = new List<LadFindResult>();
            // Hits are appended to the list passed by ref, and the call must report success.
            Assert.True(plc.FindCurContent(regular, content, null, ref results));
            return results;
        }

        [Fact]
        public void WordInTwoProgramsGivesAHitInEach()
        {
            CodeFuncNode first, second;
            PLC plc = NewProject(out first, out second);

            List<LadFindResult> hits = Find(plc, MatchRegular.WholeWorld, "pulse_cnt");

            Assert.Equal(2, hits.Count);
            Assert.Same(first, hits[0].Node);
            // Row and column are zero-based: on row 0 the word follows the four characters int and
            // a space.
            Assert.Equal(0, hits[0].Row);
            Assert.Equal(4, hits[0].Col);
            Assert.Same(second, hits[1].Node);
            Assert.Equal(2, hits[1].Row);
            // FindItem is the hit's line without its four leading spaces.
            Assert.Equal("pulse_cnt++;", hits[1].FindItem);
        }

        [Fact]
        public void WordFoundNowhereSearchesToTheEndAndGivesNoHits()
        {
            CodeFuncNode first, second;
            PLC plc = NewProject(out first, out second);
            // the main program and an interrupt (ladder programs) come before the C functions
            plc.ExtInterPrograms.Add(plc.ExtInterPrograms.CreateChildProgram());

            // Even with an interrupt program to pass, a miss must return an empty list rather than
            // null.
            List<LadFindResult> hits = Find(plc, MatchRegular.None, "encoder");

            Assert.NotNull(hits);
            Assert.Empty(hits);
        }

        [Theory]
        [InlineData(MatchRegular.None, "pulse_cnt", 3)]
        [InlineData(MatchRegular.WholeWorld, "pulse_cnt", 2)]
        [InlineData(MatchRegular.RegMatch, @"pulse_cnt\d", 1)]
        [InlineData(MatchRegular.None, "PULSE_CNT", 0)]
        public void MatchOptionsDecideWhichLinesHit(MatchRegular regular, string content, int count)
        {
            CodeFuncNode first, second;
            PLC plc = NewProject(out first, out second);

            // Plain search is case-sensitive and also hits pulse_cnt2, giving 3; whole word drops
            // pulse_cnt2, giving 2; the regex needs a digit after the word, giving 1; upper case
            // finds nothing.
            Assert.Equal(count, Find(plc, regular, content).Count);
        }

        [Fact]
        public void ResultPaneListsEachHitWithProgramAndLine()
        {
            CodeFuncNode first, second;
            PLC plc = NewProject(out first, out second);
            FindResultForm pane = FindResultForm.Instance;
            DataGridView grid = (DataGridView)typeof(FindResultForm).GetField("dgvFindResult", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pane);

            // The pane is shared between tests, so it is cleared before the results are shown.
            pane.ClearFindResult();
            pane.ShowFindResult("pulse_cnt", Find(plc, MatchRegular.WholeWorld, "pulse_cnt"));

            Assert.Equal(2, grid.Rows.Count);
            // Each row holds the program name, true, the one-based line number (row 0 shows as 1)
            // and the trimmed line text.
            Assert.Equal(new object[] { "轴控制", true, 1, "int pulse_cnt;" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal(new object[] { "计数", true, 3, "pulse_cnt++;" }, grid.Rows[1].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        }

        [Fact]
        public void OpeningAHitShowsItsProgramWithTheCaretOnTheLine()
        {
            CodeFuncNode first, second;
            PLC plc = NewProject(out first, out second);
            LadFindResult hit = Find(plc, MatchRegular.WholeWorld, "pulse_cnt")[1];

            // The hit's program opens in a window titled with its name, and that window is
            // returned.
            DockContent form = MainForm.Instance.SelectFindResult(hit);
            try
            {
                Assert.Equal("计数", form.Text);
                ICSharpCode.TextEditor.TextEditorControl editor = FindEditor(form);
                Assert.Equal(2, editor.ActiveTextAreaControl.Caret.Line);
                Assert.Equal(4, editor.ActiveTextAreaControl.Caret.Column);
            }
            finally
            {
                // The window is closed so later tests do not start with it open.
                form.Close();
            }
        }

        /// <summary>
        /// Depth-first search through nested containers, returning the first TextEditorControl
        /// found or null.
        /// </summary>
        private static ICSharpCode.TextEditor.TextEditorControl FindEditor(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                ICSharpCode.TextEditor.TextEditorControl e = c as ICSharpCode.TextEditor.TextEditorControl ?? FindEditor(c);
                if (e != null)
                    return e;
            }
            return null;
        }
    }
}
