/*
 * These tests drive the monitor windows of the singleton MainForm and call private handlers by
 * name through Call. A window's MonitorParams list is the same list the current PLC project holds
 * for that window index (MonitorParams, MonitorParams1, MonitorParams3), so changing a row changes
 * the project. The tests force values into the device with GetMonitorParam(index), which sends a
 * row's num, and read them back with UpdateMonitorValue, which fills num again. The simulator is
 * opened before that and closed in finally. MainForm state is shared across the WinForms
 * collection, so each test closes its window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MotionController;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using Xunit;

namespace PLCBuilder.Tests.Monitor
{
    /// <summary>
    /// A monitor window of the main window: its watch rows, values forced to the simulator and read
    /// back, and the rows kept in the project when the window is closed and opened again.
    /// </summary>
    [Collection("WinForms")]
    public class MonitorWindowTests
    {
        static object Call(FreeMonitorForm frm, string name, params object[] args)
        {
            // The flags find public and non-public instance methods; exceptions thrown inside the
            // method reach the test wrapped in TargetInvocationException.
            return typeof(FreeMonitorForm).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(frm, args);
        }

        static ParamData Reg(RegType reg, int add, Type t)
        {
            ParamData pm = new ParamData(add);
            pm.reg1 = reg;
            pm.DataType = t;
            // No DataFormat is set here; AddRow passes the type's default format to
            // AddMonitorRegister.
            return pm;
        }

        static int AddRow(FreeMonitorForm frm, ParamData pm)
        {
            Call(frm, "AddMonitorRegister", pm, MonitorParam.GetDefaultDataFormat(pm.DataType));
            // The new row is found by reference to pm; the later asserts use this index to reach
            // it.
            return frm.MonitorParams.FindIndex(p => p.ParamReg == pm);
        }

        [Fact]
        public void NewProjectsWindowHas16Rows_ItsDefaultRowHoldsAValue_AndFollowsTheNextProject()
        {
            MainForm main = MainForm.Instance;
            // The menu items are found by their displayed text, so changing that text breaks this
            // lookup.
            ToolStripMenuItem newProject = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "文件").DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "新建");
            newProject.PerformClick();
            FreeMonitorForm frm = main.OpenMonitor(0);
            Application.DoEvents();
            // Window 0 of a new project starts with 16 rows.
            Assert.Equal(16, frm.MonitorParams.Count);
            Call(frm, "notExchange_Click", frm, EventArgs.Empty);

            MonitorParam row = frm.MonitorParams[0];
            // The default row shows F4.
            Assert.Equal(ParamDataFormat.F4, row.ParamReg.DataFormat);
            Assert.True(main.OpenSimulator());
            try
            {
                // "5" is forced to the device, num is cleared, and the read must bring "5" back
                // from the simulator.
                row.num = "5";
                Call(frm, "GetMonitorParam", 0);
                row.num = "";
                Call(frm, "UpdateMonitorValue", 0);
                Assert.Equal("5", row.num);
            }
            finally
            {
                main.CloseSimulator();
            }

            // After a second New, the window holds the new project's list and row 0 is empty
            // again, so it follows the current project.
            newProject.PerformClick();
            Assert.Same(main.CurrentScheme.MonitorParams, frm.MonitorParams);
            Assert.Equal("", frm.MonitorParams[0].num);
            frm.Close();
        }

        [Fact]
        public void RefreshWithALowerCurrentRowStopsAtTheEndOfTheList()
        {
            FreeMonitorForm frm = MainForm.Instance.OpenMonitor(2);
            Application.DoEvents();
            DataGridView grid = (DataGridView)typeof(FreeMonitorForm).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            // The current cell is on row 3 and row 3 has a note in column 7; the refresh must
            // still reach row 15, the last of 16, and clear its stale text.
            grid.CurrentCell = grid.Rows[3].Cells[1];
            grid.Rows[3].Cells[7].Value = "note";
            frm.MonitorParams[15].num = "stale";
            Call(frm, "notExchange_Click", frm, EventArgs.Empty);
            Assert.Equal("", frm.MonitorParams[15].num);
            frm.Close();
        }

        [Fact]
        public void RowsAreForcedToTheSimulatorReadBackAndKeptInTheProject()
        {
            MainForm main = MainForm.Instance;
            PLC plc = main.CurrentScheme;
            FreeMonitorForm frm = main.OpenMonitor(1);
            Application.DoEvents();
            List<MonitorParam> rows = frm.MonitorParams;
            // Window 1 uses the project's MonitorParams1 list itself.
            Assert.Same(plc.MonitorParams1, rows);
            int first = AddRow(frm, Reg(RegType.M, 0, typeof(bool)));
            // Rows are appended one after another, so three adds give consecutive indexes.
            Assert.Equal(first + 1, AddRow(frm, Reg(RegType.D, 300, typeof(short))));
            Assert.Equal(first + 2, AddRow(frm, Reg(RegType.D, 300, typeof(int))));

            Assert.True(main.OpenSimulator());
            try
            {
                // The int row is forced before the bit; the short row at the same address D300 is
                // not forced.
                rows[first + 2].num = "70000";
                rows[first].num = "1";
                Call(frm, "GetMonitorParam", first + 2);
                Call(frm, "GetMonitorParam", first);
                // Every num is cleared so the values asserted below can only come from the read.
                foreach (MonitorParam mp in rows)
                    mp.num = "";

                Call(frm, "UpdateMonitorValue", 0);
                Assert.Equal("1", rows[first].num);
                // The short row at D300 reads 4464, the low word of 70000 forced through the int
                // row, so both rows see the same device word.
                Assert.Equal("4464", rows[first + 1].num);
                Assert.Equal("70000", rows[first + 2].num);
            }
            finally
            {
                main.CloseSimulator();
            }

            // Closing only hides the window: Instance1 still refers to it, and OpenMonitor(1)
            // shows that same object again.
            frm.Close();
            Application.DoEvents();
            Assert.False(frm.Visible);
            Assert.Same(frm, FreeMonitorForm.Instance1);

            FreeMonitorForm again = main.OpenMonitor(1);
            Assert.Same(frm, again);
            Assert.True(again.Visible);
            Assert.Equal("D300", plc.MonitorParams1[first + 2].ParamReg.StrView);
            again.Close();
        }

        [Fact]
        public void RowsAreSavedWithTheProjectAndOpenedAgain()
        {
            MainForm main = MainForm.Instance;
            FreeMonitorForm frm = main.OpenMonitor(3);
            Application.DoEvents();
            int bit = AddRow(frm, Reg(RegType.M, 7, typeof(bool)));
            int dword = AddRow(frm, Reg(RegType.D, 20, typeof(int)));
            int count = frm.MonitorParams.Count;
            // A unique directory per run keeps saves from colliding and is deleted in finally.
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "plcmon_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            try
            {
                string file = System.IO.Path.Combine(dir, "mon." + PLC.Suffix);
                Assert.True(main.SaveProject(file));
                // Reopening replaces CurrentScheme; window 3 then shows the reloaded
                // MonitorParams3.
                Assert.True(main.OpenProject(file));

                FreeMonitorForm again = main.OpenMonitor(3);
                List<MonitorParam> rows = again.MonitorParams;
                Assert.Same(main.CurrentScheme.MonitorParams3, rows);
                // Row count, register name, data type and the int row's INT32S format survive the
                // save and reload.
                Assert.Equal(count, rows.Count);
                Assert.Equal("M7", rows[bit].ParamReg.StrView);
                Assert.Equal(typeof(bool), rows[bit].ParamReg.DataType);
                Assert.Equal(ParamDataFormat.INT32S, rows[dword].ParamReg.DataFormat);
                again.Close();
            }
            finally
            {
                System.IO.Directory.Delete(dir, true);
            }
        }

        static DataGridView Grid(FreeMonitorForm frm)
        {
            return (DataGridView)typeof(FreeMonitorForm).GetField("dataGridView1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        [Fact]
        public void ClearEmptiesOrRemovesTheSelectedRowsAndShowsIt()
        {
            MainForm main = MainForm.Instance;
            FreeMonitorForm frm = main.OpenMonitor(2);
            Application.DoEvents();
            DataGridView grid = Grid(frm);
            List<MonitorParam> rows = frm.MonitorParams;
            ParamData[] pd = Enumerable.Range(0, 5).Select(n => Reg(RegType.D, 100 + n, typeof(short))).ToArray();
            int[] at = pd.Select(p => AddRow(frm, p)).ToArray();

            // One cell: the row shown on that line is emptied, also after the grid was filled again.
            grid.CurrentCell = grid.Rows[at[1]].Cells[1];
            // ShowMonitorParams refills the grid before the clear, and the clear must still find
            // the row shown on that line.
            Call(frm, "ShowMonitorParams");
            Call(frm, "tsmiClear_Click", frm, EventArgs.Empty);
            Assert.Null(rows[at[1]].ParamReg);
            // Only that one of the five added registers is gone.
            Assert.Equal(4, rows.Count(r => pd.Contains(r.ParamReg)));

            // Cells in the type column remove their rows; the grid shows the change at once.
            grid.ClearSelection();
            grid.Rows[at[2]].Cells[2].Selected = true;
            grid.Rows[at[3]].Cells[2].Selected = true;
            int count = rows.Count;
            // The modified flag is reset here so the assert below shows the clear set it.
            main.IsDocumentModified = false;
            Call(frm, "tsmiClear_Click", frm, EventArgs.Empty);
            // Rows are removed, yet the list keeps its length; pd[4] stays in the list.
            Assert.Equal(count, rows.Count);
            Assert.DoesNotContain(rows, r => r.ParamReg == pd[2] || r.ParamReg == pd[3]);
            Assert.Contains(rows, r => r.ParamReg == pd[4]);
            // The grid line at[2] shows whatever row now sits at that index, or "" when that row
            // is empty.
            Assert.Equal(rows[at[2]].ParamReg == null ? "" : rows[at[2]].ParamReg.StrView, grid.Rows[at[2]].Cells[1].Value);
            Assert.True(main.IsDocumentModified);

            // Cells in the name column empty their own rows.
            grid.ClearSelection();
            grid.Rows[at[0]].Cells[1].Selected = true;
            grid.Rows[at[1]].Cells[1].Selected = true;
            Call(frm, "tsmiClear_Click", frm, EventArgs.Empty);
            // Row at[1] was already emptied above; selecting it again with at[0] empties row
            // at[0].
            Assert.Null(rows[at[0]].ParamReg);
            frm.Close();
        }

        [Fact]
        public void CopyAndDeleteTakeTheRowShownOnTheLineWhenScrolled()
        {
            MainForm main = MainForm.Instance;
            // A new project gives 16 rows, and four adds make 20, indexes 0 to 19.
            main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(m => m.Text == "文件").DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Text == "新建").PerformClick();
            FreeMonitorForm frm = main.OpenMonitor(3);
            Application.DoEvents();
            List<MonitorParam> rows = frm.MonitorParams;
            for (int n = 0; n < 4; n++)
                Call(frm, "tsmiAdd_Click", frm, EventArgs.Empty);
            rows[18].ParamReg = Reg(RegType.D, 18, typeof(short));
            rows[19].ParamReg = Reg(RegType.D, 19, typeof(short));
            VScrollBar bar = (VScrollBar)typeof(FreeMonitorForm).GetField("verticalScrollBar1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
            DataGridView grid = Grid(frm);

            bar.Value = 3;
            grid.CurrentCell = grid.Rows[15].Cells[1];
            Call(frm, "tsmiCopy_Click", frm, EventArgs.Empty);
            Assert.Equal("D18", rows[20].ParamReg.StrView);

            bar.Value = 4;
            grid.CurrentCell = grid.Rows[15].Cells[1];
            Call(frm, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Delete));
            Assert.Equal("D18", rows[18].ParamReg.StrView);
            Assert.DoesNotContain(rows, r => r.ParamReg != null && r.ParamReg.StrView == "D19");
            // The bar is returned to 0 before the window is closed.
            bar.Value = 0;
            frm.Close();
        }

        [Fact]
        public void PlotColumnIsColouredWhilePlotting()
        {
            FreeMonitorForm frm = MainForm.Instance.OpenMonitor(1);
            Application.DoEvents();
            Call(frm, "btnPlot_Click", frm, EventArgs.Empty);
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            // Column 5 of row 3 is formatted while plotting and must come out Silver.
            Call(frm, "dataGridView1_CellFormatting", Grid(frm), new DataGridViewCellFormattingEventArgs(5, 3, "", typeof(string), style));
            Assert.Equal(System.Drawing.Color.Silver, style.BackColor);
            Call(frm, "btnEdit_Click", frm, EventArgs.Empty);
            frm.Close();
        }

        [Fact]
        public void StartInDebugModeRunsASuspendedTaskAndSuspendsARunningOne()
        {
            MainForm main = MainForm.Instance;
            FreeMonitorForm frm = main.OpenMonitor(0);
            Assert.True(main.OpenSimulator());
            // In Debug mode, SuspendRequest suspends the task; the first Start resumes it and the
            // second suspends it again.
            main.RuntimeState = RuntimeState.Debug;
            try
            {
                main.mainStateService.SuspendRequest();
                Call(frm, "btnStart_Click", frm, EventArgs.Empty);
                Assert.False(main.RuntimeDebugIsSuspended);
                Call(frm, "btnStart_Click", frm, EventArgs.Empty);
                Assert.True(main.RuntimeDebugIsSuspended);
            }
            finally
            {
                // Run mode and a closed simulator are restored for the other tests sharing
                // MainForm.
                main.RuntimeState = RuntimeState.Run;
                main.CloseSimulator();
            }
            frm.Close();
        }

        [Fact]
        public void WebMonitorButtonShowsItsDialogUntilItIsClosed()
        {
            MainForm main = MainForm.Instance;
            string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "plcweb_" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            bool shown = false;
            // A WinForms Timer ticks on the UI thread while the dialog's modal loop pumps
            // messages; every 50 ms it looks for a visible WebMonitorDialog, and closing it lets
            // btnTransmitter_Click return.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form wd = Application.OpenForms.OfType<WebMonitorDialog>().FirstOrDefault();
                if (wd != null && wd.Visible)
                {
                    shown = true;
                    wd.Close();
                }
            };
            try
            {
                // The project is saved to a file before the button is pressed.
                Assert.True(main.SaveProject(System.IO.Path.Combine(dir, "web." + PLC.Suffix)));
                FreeMonitorForm frm = main.OpenMonitor(0);
                Application.DoEvents();
                timer.Start();
                Call(frm, "btnTransmitter_Click", frm, EventArgs.Empty);
                Assert.True(shown);
                Call(frm, "btnEdit_Click", frm, EventArgs.Empty);
                frm.Close();
            }
            finally
            {
                timer.Dispose();
                System.IO.Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void ValuesAreNotReadWhileTheSimulatorIsClosed()
        {
            MainForm main = MainForm.Instance;
            FreeMonitorForm frm = main.OpenMonitor(2);
            Application.DoEvents();
            MonitorParam row = frm.MonitorParams[AddRow(frm, Reg(RegType.D, 10, typeof(short)))];
            row.num = "5";
            // With the simulator closed, the read leaves "5" in num, and ReloadMonitorParams
            // returns false.
            Call(frm, "UpdateMonitorValue", 0);
            Assert.Equal("5", row.num);
            Assert.False((bool)Call(frm, "ReloadMonitorParams"));
            frm.Close();
        }
    }
}
