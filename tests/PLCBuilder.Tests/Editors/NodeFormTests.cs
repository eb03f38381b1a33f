/*
 * Opens the interrupt binding forms, the report rows form and the output and error panes the way
 * the application does, and checks what each writes into the project's nodes. The interrupt tests
 * add variables to BuildHelper's shared project, confirm with the OK button, read the stored
 * binding from the node, and in one test save and reload the project to see the binding survive.
 * The report test edits a private grid through reflection and reads the node's coil rows back. The
 * last test sends messages and an error through BuildHelper and follows a double-click on the
 * error to the program tree in MainForm. The two interrupt tests reset the shared project in
 * finally blocks.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using PLCBuilder.UI;
using Xunit;

namespace PLCBuilder.Tests.Editors
{
    /// <summary>
    /// The interrupt binding form, the report rows form and the output/error panes, each opened
    /// where the program opens it.
    /// </summary>
    [Collection("WinForms")]
    public class NodeFormTests
    {
        /// <summary>
        /// Searches all nested containers by name and takes the first hit; a missing control throws
        /// on the index, failing the test at that point.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        [Fact]
        public void InterruptBindings_AreStoredInTheNodesAndKeptAfterReopen()
        {
            string dir = Path.Combine(Path.GetTempPath(), "editors_ext_" + Guid.NewGuid().ToString("N"));
            try
            {
                Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
                PLC plc = BuildHelper.Instance.PLC;
                plc.ProjectName = "ext";
                // Speed must be in the project before the form opens, since the form's combo lists
                // the project's variables, as its text check below shows.
                Variable speed = new Variable();
                speed.Name = "Speed";
                plc.Variables.Add(speed);
                // The child is added to the project explicitly so it is saved with it and found
                // again by Uid after the reload.
                ExtInterNode node = (ExtInterNode)plc.ExtInterPrograms.CreateChildProgram();
                plc.ExtInterPrograms.Add(node);

                using (ExtInterForm form = new ExtInterForm(node))
                {
                    form.Show();
                    // The input choice makes the node's type InVar, and the combo shows the only
                    // variable, Speed.
                    Find<RadioButton>(form, "radioIn").Checked = true;
                    ComboBox combo = Find<ComboBox>(form, "comboBoxVar");
                    Assert.Equal("Speed", combo.Text);
                    // OK must close with DialogResult.OK and write the choice into the node.
                    Find<Button>(form, "btnOk").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                Assert.Equal("InVar", node.InterType);
                // The binding is stored as the variable name followed by .DT, the group key
                // GetDataGUID reads from the last dot.
                Assert.Equal("Speed.DT", node.StrVarBind);
                HighCountInterNode high = (HighCountInterNode)plc.HighInterPrograms.CreateChildProgram();
                plc.HighInterPrograms.Add(high);
                // This form is confirmed untouched, so the OutVar type and Speed.DT binding
                // checked below are its defaults with one variable present.
                using (HighCountInterForm form = new HighCountInterForm(high))
                {
                    form.Show();
                    Find<Button>(form, "btnOk").PerformClick();
                }
                Assert.Equal("OutVar", high.InterType);
                Assert.Equal("Speed.DT", high.StrVarBind);

                Assert.True(plc.Save(dir, true, false));
                Assert.True(BuildHelper.Instance.LoadPLCFromFile(Path.Combine(dir, "ext." + PLC.Suffix)));
                // After the reload the nodes are new objects, so they are looked up by Uid.
                ExtInterNode back = BuildHelper.Instance.PLC.ExtInterPrograms.Programs.Find(n => n.Uid == node.Uid);
                Assert.Equal("InVar", back.InterType);
                Assert.Equal("Speed.DT", back.StrVarBind);
                Assert.Equal("OutVar", BuildHelper.Instance.PLC.HighInterPrograms.Programs.Find(n => n.Uid == high.Uid).InterType);
                // A form opened on the loaded node must restore both the radio choice and the
                // selected variable.
                using (ExtInterForm form = new ExtInterForm(back))
                {
                    Assert.True(Find<RadioButton>(form, "radioIn").Checked);
                    Assert.Equal("Speed", ((ParamData)Find<ComboBox>(form, "comboBoxVar").SelectedItem).VarName);
                }
            }
            finally
            {
                BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void InterruptBindings_InOutputMode_TakeTheNameTypedInTheShownBox()
        {
            try
            {
                Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
                PLC plc = BuildHelper.Instance.PLC;
                // With two variables present, the output box starts with the first one, Speed.
                foreach (string name in new[] { "Speed", "Pos" })
                    plc.Variables.Add(new Variable { Name = name });
                ExtInterNode ext = (ExtInterNode)plc.ExtInterPrograms.CreateChildProgram();
                HighCountInterNode high = (HighCountInterNode)plc.HighInterPrograms.CreateChildProgram();
                // The same steps run on both form types, which share the control names radioOut,
                // textBoxVar and btnOk.
                foreach (Form form in new Form[] { new ExtInterForm(ext), new HighCountInterForm(high) })
                {
                    using (form)
                    {
                        form.Show();
                        // Output mode shows a text box, and the name typed there is what OK binds.
                        Find<RadioButton>(form, "radioOut").Checked = true;
                        TextBox box = Find<TextBox>(form, "textBoxVar");
                        Assert.True(box.Visible);
                        Assert.Equal("Speed", box.Text);
                        box.Text = "Pos";
                        Find<Button>(form, "btnOk").PerformClick();
                        Assert.Equal(DialogResult.OK, form.DialogResult);
                    }
                }
                Assert.Equal("OutVar", ext.InterType);
                // Typing Pos gives Pos.DT in both nodes, and OutVar is checked on the first.
                Assert.Equal("Pos.DT", ext.StrVarBind);
                Assert.Equal("Pos.DT", high.StrVarBind);
                // Opened again, the form shows the bound variable, so OK keeps it.
                using (HighCountInterForm form = new HighCountInterForm(high))
                    Assert.Equal("Pos", Find<TextBox>(form, "textBoxVar").Text);
            }
            finally
            {
                BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
            }
        }

        [Fact]
        public void ReportRows_AddedAndEditedInTheGrid_AreKeptInTheNode()
        {
            ReportModifyNode node = new ReportModifyNode();
            ReportModifyForm form = (ReportModifyForm)node.GetEditForm();
            // dgvSimple is private and read by reflection; this grid fills the node's Coils, while
            // dgvGroup fills Registers.
            DataGridView grid = (DataGridView)typeof(ReportModifyForm).GetField("dgvSimple", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
            try
            {
                // Cells go in column order: description, address, data format and read/write text,
                // and the last two rows' texts map to ReadWrite and Read.
                foreach (string[] cells in new[] { new[] { "Temp", "D100", "D", "读写" }, new[] { "Speed", "D200", "W", "只读" } })
                {
                    int r = grid.Rows.Add();
                    for (int c = 0; c < cells.Length; c++)
                        grid.Rows[r].Cells[c].Value = cells[c];
                }
                // Editing a cell of an existing row must update that row's data instead of adding
                // a row.
                grid.Rows[0].Cells[0].Value = "TempIn";

                // Only Coils grows; Registers stays empty because this grid is not the group grid.
                Assert.Equal(2, node.Coils.Count);
                Assert.Empty(node.Registers);
                ReportModifyData first = node.Coils[0];
                Assert.Equal("TempIn", first.Descript);
                Assert.Equal(MotionController.RegType.D, first.Address.regType);
                Assert.Equal(100, first.Address.address);
                Assert.Equal(PLCBuilder.Doc.DataType.D, first.DataFormat);
                Assert.Equal(ReadWriteMode.ReadWrite, first.RWMode);
                Assert.Equal("Speed", node.Coils[1].Descript);
                Assert.Equal(ReadWriteMode.Read, node.Coils[1].RWMode);

                // Shown again for the node, the grid is filled from the node's rows.
                Assert.Same(form, node.GetEditForm());
                // Asking the node again returns the same form, and its grid still shows the node's
                // rows.
                Assert.Equal("D100", grid.Rows[0].Cells[1].Value);
                Assert.Equal("W", grid.Rows[1].Cells[2].Value);

                // The Delete key leaves the grid and the node's rows the same.
                grid.ClearSelection();
                grid.Rows[1].Selected = true;
                // The key goes through the grid's private key handler, so no focus or message loop
                // is needed; the grid counts one row more than the node, its empty new-row line.
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal(node.Coils.Count, grid.Rows.Count - 1);
            }
            finally
            {
                form.Dispose();
            }
        }

        [Fact]
        public void MessagesAndErrors_ReachTheirPanes_AndAnErrorJumpsToItsProgram()
        {
            Assert.True(BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID));
            // The pane is cleared, then true on first clears it again, so only the two later
            // messages remain and old is gone.
            BuildHelper.Instance.ClearOutMessage();
            BuildHelper.Instance.OutputMessage(MessageType.Normal, "old");
            BuildHelper.Instance.OutputMessage(MessageType.Warn, "first", true);
            BuildHelper.Instance.OutputMessage(MessageType.Error, "second");
            ListBox list = Find<ListBox>(OutputForm.Instance, "listBox");
            // Each line carries a prefix for its message type.
            Assert.Equal(new object[] { "警告: first", "错误: second" }, new System.Collections.ArrayList(list.Items).ToArray());

            MainForm main = MainForm.Instance;
            PLCBuilder.Doc.Program.ThisApp.UpdateNode(null);
            // The error is tied to the first scan function through the ladder function's
            // OwnerNode, and that node is what the double-click selects.
            BaseNode program = BuildHelper.Instance.PLC.SubScanFunc.ScanFuncs[0];
            LadFunction lad = new LadFunction();
            lad.OwnerNode = program;
            ErrMsg err = new ErrMsg();
            err.err = ErrCode.Err_LeftNotConnect;
            // The row is zero-based: 4 here shows as 5 in the grid's first column.
            err.row = 4;
            BuildHelper.Instance.ClearErrMessage();
            // The third argument starts the grid's message text, followed by a semicolon and a
            // space.
            BuildHelper.Instance.OutErrMessage(lad, err, "主程序");
            DataGridView grid = Find<DataGridView>(ErrMessageForm.Instance, "dataGridView1");
            Assert.Equal(1, grid.Rows.Count);
            Assert.Equal(5, grid.Rows[0].Cells[0].Value);
            Assert.StartsWith("主程序; ", (string)grid.Rows[0].Cells[1].Value);

            // The private double-click handler is called directly with column 1, row 0, as a
            // user's double-click would.
            typeof(ErrMessageForm).GetMethod("dataGridView1_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(ErrMessageForm.Instance, new object[] { grid, new DataGridViewCellEventArgs(1, 0) });
            TreeView tree = null;
            foreach (Control c in main.Controls)
                if (c is TreeView)
                    tree = (TreeView)c;
            // The tree found among the main form's direct children must then select the node whose
            // Tag is the owning program.
            Assert.Same(program, tree.SelectedNode.Tag);
        }
    }
}
