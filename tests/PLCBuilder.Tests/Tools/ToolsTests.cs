/*
 * Drives the main window's tool dialogs and controls without real clicks. Each test builds or
 * fetches a form, sets its private controls through reflection, calls its private handlers and
 * checks the visible result. Field and Call find non-public instance members by name, so renaming
 * a control or handler breaks these tests at run time, not at compile time. LadHelpForm,
 * ScanModulesForm, ProjectDocument and BuildHelper hold shared state, so the tests that use them
 * close, dispose or clear what they changed in finally blocks.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using PLCBuilder;
using PLCBuilder.Doc;
using PLCBuilder.UI;
using PLCBuilder.UI.Ctl;
using Xunit;

namespace PLCBuilder.Tests.Tools
{
    /// <summary>
    /// The main window's tool screens: Modbus calculator, register map, instruction help, palette
    /// and instruction-list cell, scan modules, encryption code and grant dialogs.
    /// </summary>
    [Collection("WinForms")]
    public class ToolsTests
    {
        /// <summary>
        /// Reads a private instance field by name. A missing name makes GetField return null, and
        /// the following GetValue then throws a NullReferenceException.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Invokes a private instance method and returns its boxed result. An exception thrown
        /// inside arrives wrapped in a TargetInvocationException.
        /// </summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
        }

        [Theory]
        [InlineData(300, 1, "22 B0 1 07")]   // bank 2, offset 43 (0x2B), function 01
        [InlineData(0, 0, "10 00 0 F1")]     // spinner 0 is clamped to register 0
        [InlineData(800, 2, "41 F0 2 0D")]   // bank 4 from 768: offset 31 (0x1F), not register 544's command
        [InlineData(1100, 3, "44 B0 3 0D")]  // above 1023 only the low byte of the offset is kept
        public void ModbusCalc_CommandHasBankOffsetFunctionAndChecksum(int register, int function, string expected)
        {
            using (ModbusCalcForm form = new ModbusCalcForm())
            {
                // The function is chosen first, so the command computed when the register changes
                // already uses it.
                Field<ComboBox>(form, "cbFunction").SelectedIndex = function;
                NumericUpDown num = Field<NumericUpDown>(form, "numRegister");
                // Setting a different value first makes the next assignment a real change, so the
                // command is recomputed even for register 0.
                num.Value = register == 0 ? 1 : 0;
                num.Value = register;
                Assert.Equal(expected, Field<TextBox>(form, "textBoxResult").Text);
            }
        }

        [Fact]
        public void RegMapConfig_ShowsMapAndRebuildsItOnOk_DroppingRowsWithoutType()
        {
            RegMapping map = new RegMapping();
            map.AddMap(new RegisterMap("Speed", DataType.DW));
            map.AddMap(new RegisterMap("Flag", DataType.M));
            using (RegMapConfigForm form = new RegMapConfigForm(map))
            {
                DataGridView grid = Field<DataGridView>(form, "dgvMapping");
                Assert.Equal("Speed", grid.Rows[0].Cells[0].Value);
                // The type column shows the text from DataTypeTexts indexed by the enum value, not
                // the enum itself.
                Assert.Equal(ProjectDocument.DataTypeTexts[(int)DataType.M], grid.Rows[1].Cells[1].Value);

                grid.Rows[1].Cells[1].Value = ProjectDocument.DataTypeTexts[(int)DataType.FW];
                grid.Rows.Add("Temp", ProjectDocument.DataTypeTexts[(int)DataType.W]);
                // A row without a type must be left out when OK rebuilds the map.
                grid.Rows.Add("NoType", null);
                // OnOk is called as the click handler and returns true; the map passed to the form
                // is rebuilt in place from the grid rows.
                Assert.True((bool)Call(form, "OnOk", form, EventArgs.Empty));
            }
            var names = new System.Collections.Generic.List<string>();
            var types = new System.Collections.Generic.List<DataType>();
            foreach (var p in map)
            {
                names.Add(p.Item1);
                types.Add(p.Item2);
            }
            // The order follows the grid: Flag keeps its place with its new type FW, Temp is
            // appended, and NoType is gone.
            Assert.Equal(new[] { "Speed", "Flag", "Temp" }, names.ToArray());
            Assert.Equal(new[] { DataType.DW, DataType.FW, DataType.W }, types.ToArray());
        }

        [Fact]
        public void InstructHelp_ComposesInstructionFromExamples_AndGroupClickClearsIt()
        {
            // MOVE is looked up in the shared instruction list, and its template reads MOVE S D.
            InstructHelp move = ProjectDocument.Instance.InstructList.Find("MOVE");
            Assert.Equal("MOVE S D", move.HelpCommand);
            using (InstructHelpForm form = new InstructHelpForm(move))
            {
                // GetInstruct joins the mnemonic and the chosen example's operands with commas;
                // the form opens on example 0.
                Assert.Equal("MOVE,D0,D1", form.GetInstruct());
                Field<ComboBox>(form, "cbExample").SelectedIndex = 1;
                Assert.Equal("MOVE,K100,D10", form.GetInstruct());

                TreeView tree = Field<TreeView>(form, "tvInstructList");
                TreeNode group = tree.Nodes[0];
                // Clicking a group node rather than an instruction selects no instruction, so
                // GetInstruct becomes empty.
                Call(form, "tvInstructList_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(group, MouseButtons.Left, 1, 0, 0));
                Assert.Equal("", form.GetInstruct());
            }
        }

        [Fact]
        public void LadHelp_LeftClickInsertsInstructionIntoListCellAndSetsStatus_RightClickDoesNot()
        {
            // Instance is a shared window, so it is closed in the finally block.
            LadHelpForm form = LadHelpForm.Instance;
            ((Form)form).Show();
            try
            {
                TreeView tree = Field<TreeView>(form, "ttLadder");
                TreeNode moveNode = null;
                // Searches the groups' children for MOVE; each child's Tag holds its InstructHelp.
                foreach (TreeNode group in tree.Nodes)
                    foreach (TreeNode node in group.Nodes)
                        if (((InstructHelp)node.Tag).InsName == "MOVE")
                            moveNode = node;
                StatusStrip status = null;
                foreach (Control c in MainForm.Instance.Controls)
                    if (c is StatusStrip)
                        status = (StatusStrip)c;
                // The status is cleared first, so the right-click check can tell that nothing was
                // written.
                MainForm.Instance.SetStatusText("");
                // a right click leaves inserting to the menu it opens
                Call(form, "ttLadder_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(moveNode, MouseButtons.Right, 1, 0, 0));
                Assert.Equal("", status.Items[0].Text);

                Call(form, "ttLadder_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(moveNode, MouseButtons.Left, 1, 0, 0));
                Assert.Contains("[MOVE S D]", status.Items[0].Text);
                // A left click opens the shared edit box holding the mnemonic plus a space, ready
                // for operands.
                InstructEditBox box = HostEnvironment.Instance.EditBox;
                Assert.True(box.Visible);
                Assert.Equal("MOVE ", box.InstructCmd);

                Field<TextBox>(box, "textBox1").Text = "MOVE D0 D1";
                // EditComplete writes the text into column 1 of row 0 of the instruction grid and
                // moves the current cell to the next row.
                box.EditComplete();
                DataGridViewInstruct grid = HostEnvironment.Instance.InstructGrid;
                Assert.Equal("MOVE D0 D1", grid[1, 0].Value);
                Assert.Equal(1, grid.CurrentCell.RowIndex);
            }
            finally
            {
                form.Close();
            }
        }

        [Fact]
        public void InstructEditBox_UpperCasesMnemonic_EnterCompletes_EscClears()
        {
            using (InstructEditBox box = new InstructEditBox())
            {
                string done = null;
                // The last two arguments of Show, 3 and 2, must come back as the row and column in
                // the callback.
                box.OnEditCompleteEvent = (instr, row, col) => done = instr + "@" + row + "," + col;
                box.Show("", 0, 0, 3, 2);
                TextBox text = Field<TextBox>(box, "textBox1");

                text.Text = "ld  x0 ";
                // The mnemonic is upper-cased and the extra spaces are removed, both between words
                // and at the end; operands keep their case.
                Assert.Equal("LD x0", box.InstructCmd);
                text.Text = "foo x0";  // not in the table: left as typed
                Assert.Equal("foo x0", box.InstructCmd);

                // Escape clears the text and must not raise completion.
                Call(box, "textBox1_KeyDown", text, new KeyEventArgs(Keys.Escape));
                Assert.Equal("", box.InstructCmd);
                Assert.Null(done);

                text.Text = "move d0 d1 ";
                Call(box, "textBox1_KeyDown", text, new KeyEventArgs(Keys.Enter));
                // Enter raises completion with the tidied text at row 3, column 2, and hides the
                // box.
                Assert.Equal("MOVE d0 d1@3,2", done);
                Assert.False(box.Visible);
            }
        }

        [Fact]
        public void ScanModules_ClickSelectsModuleAndShowsItsConfig_FrameFollowsScroll_EmptySpaceClears()
        {
            // A new PLC resets project state, and the list is then emptied, so only the two
            // modules below are drawn.
            BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
            var modules = ProjectDocument.Instance.ScanModules;
            modules.Clear();
            PLCBuilder.Doc.Data.ScanModule rtu = new PLCBuilder.Doc.Data.ScanModule();
            rtu.Code = "RTU1";
            rtu.Type = PLCBuilder.Doc.Data.ModuleType.ModbusRTU;
            rtu.StationNo = 2;
            rtu.ConfigValue = ";2,9600,8,N,1";
            rtu.Location = new Point(10, 10);
            PLCBuilder.Doc.Data.ScanModule ecat = new PLCBuilder.Doc.Data.ScanModule();
            ecat.Code = "ECAT1";
            ecat.Type = PLCBuilder.Doc.Data.ModuleType.EtherCAT;
            ecat.Location = new Point(200, 10);
            modules.Add(rtu);
            modules.Add(ecat);
            ScanModulesForm form = ScanModulesForm.Instance;
            ((Form)form).Show();
            try
            {
                PictureBox pic = Field<PictureBox>(form, "picModules");
                ToolStripLabel info = Field<ToolStripLabel>(form, "lblModuleInfo");
                FocusRect focus = Field<FocusRect>(form, "focusRect");

                // (20,20) falls inside RTU1 at (10,10), so RTU1 is selected. The label joins its
                // code, type name, station number and config.
                Call(form, "pic_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
                Assert.Equal("RTU1（Modbus RTU模块） 站号='2' 配置：;2,9600,8,N,1", info.Text);
                Assert.True(focus.Visible);
                // The focus frame covers the module at its location with size Const.ModuleSize.
                Assert.Equal(new Rectangle(rtu.Location, Const.ModuleSize), focus.Bounds);

                // (210,45) falls inside ECAT1 at (200,10); a module without config shows station 0
                // and a fixed text in place of the config.
                Call(form, "pic_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, 210, 45, 0));
                Assert.Equal("ECAT1（EtherCAT模块） 站号='0' 配置：无", info.Text);
                // with the panel scrolled down, the frame still sits on the module
                Field<Panel>(form, "pnlModules").AutoScrollPosition = new Point(0, 100);
                Call(form, "pic_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, 210, 45, 0));
                // The frame is placed in panel coordinates, so the module's y 10 moves up by the
                // 100-pixel scroll to -90, while the click keeps its picture coordinates.
                Assert.Equal(new Rectangle(new Point(200, 10 - 100), Const.ModuleSize), focus.Bounds);

                // (150,200) hits no module, so the frame is hidden and removed from its parent.
                Call(form, "pic_MouseDown", pic, new MouseEventArgs(MouseButtons.Left, 1, 150, 200, 0));
                Assert.False(focus.Visible);
                Assert.Null(focus.Parent);
            }
            finally
            {
                // Disposes the shared form and empties the module list so that later tests do not
                // see them.
                form.Dispose();
                modules.Clear();
            }
        }

        [Fact]
        public void ScanModuleProp_KeepsPartFromSeparator_AndSeparatorKeyPastesFormat_AndNoConfigShowsEmpty()
        {
            PLCBuilder.Doc.Data.ScanModule module = new PLCBuilder.Doc.Data.ScanModule();
            module.ConfigValue = "old";
            module.DefaultValue = ";2,19200,8,E,1";
            using (ScanModulePropForm form = new ScanModulePropForm(module))
            {
                TextBox value = Field<TextBox>(form, "tbValue");
                // The box opens with the module's current ConfigValue.
                Assert.Equal("old", value.Text);

                // Choosing default entry 1 fills in the module's DefaultValue.
                Field<ComboBox>(form, "cbDefault").SelectedIndex = 1;
                Assert.Equal(";2,19200,8,E,1", value.Text);

                value.Text = "";
                KeyPressEventArgs key = new KeyPressEventArgs(ProjectCorePackage.MODBUSRTU_SEPARATOR);
                // Typing the separator into an empty box is consumed and replaced by the full
                // Modbus RTU format text.
                Call(form, "tbValue_KeyPress", value, key);
                Assert.True(key.Handled);
                Assert.Equal(ProjectDocument.StrModbusRTUFormat, value.Text);

                // On OK only the part from the separator onwards is kept, so the leading RTU is
                // dropped.
                value.Text = "RTU" + ProjectDocument.StrModbusRTUFormat;
                Assert.True((bool)Call(form, "OnOk", form, EventArgs.Empty));
            }
            Assert.Equal(ProjectDocument.StrModbusRTUFormat, module.ConfigValue);
            // A module with no ConfigValue opens with an empty box.
            using (ScanModulePropForm form = new ScanModulePropForm(new PLCBuilder.Doc.Data.ScanModule()))
                Assert.Equal("", Field<TextBox>(form, "tbValue").Text);
        }

        [Fact]
        public void EncryCode_OkOnlyWhenBothEntriesMatch()
        {
            using (EncryCodeForm form = new EncryCodeForm())
            {
                TextBox first = Field<TextBox>(form, "tbFeetback");
                TextBox confirm = Field<TextBox>(form, "tbConfirm");
                Button ok = Field<Button>(form, "btnOk");

                first.Text = "abc123";
                confirm.Text = "abc124";
                // While the entries differ, OK stays disabled and Password stays null.
                Assert.False(ok.Enabled);
                Assert.Null(form.Password);

                confirm.Text = "abc123";
                Assert.True(ok.Enabled);
                // Once both entries match, Password is the upper-cased text.
                Assert.Equal("ABC123", form.Password);

                // Matching empty entries still leave OK disabled.
                first.Text = "";
                confirm.Text = "";
                Assert.False(ok.Enabled);
            }
        }

        [Fact]
        public void Grant_ShowsMachineCode_AndAcceptsOnlyA31CharacterCode()
        {
            using (GrantForm form = new GrantForm("MC-0001"))
            {
                Assert.Equal("MC-0001", Field<TextBox>(form, "textBoxDown").Text);
                TextBox back = Field<TextBox>(form, "textBoxBack");
                // MaxLength caps input at 31 characters and OnOk refuses 30, so only a code of
                // exactly 31 is accepted.
                Assert.Equal(31, back.MaxLength);

                back.Text = new string('a', 30);
                Assert.False(OkWithMessageClosed(form));

                back.Text = new string('a', 31);
                // The code box upper-cases text as it is set.
                Assert.Equal(new string('A', 31), back.Text);
                Assert.True((bool)Call(form, "OnOk", form, EventArgs.Empty));
            }
        }

        /// <summary>
        /// Calls OnOk; its "too short" message box is closed by a timer as soon as it is up.
        /// </summary>
        private static bool OkWithMessageClosed(Form form)
        {
            int before = Application.OpenForms.Count;
            // A WinForms timer ticks through the message loop that the modal message box runs, so
            // it can close that box while OnOk is blocked inside it.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) => {
                // Walks the open forms from the newest and closes the first modal one that is not
                // the form under test, then stops the timer so no later tick acts.
                for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
                {
                    Form f = Application.OpenForms[i];
                    if (f != form && f.Modal)
                    {
                        timer.Stop();
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                return (bool)Call(form, "OnOk", form, EventArgs.Empty);
            }
            finally
            {
                // Disposing ends the timer even if no message box ever appeared.
                timer.Dispose();
            }
        }

        [Fact]
        public void IPv4TextBox_SplitsAddressIntoOctets_ClassFromFirstOctet_RaisesChangeOnce_AndRejectsEmptyOctet()
        {
            using (IPv4TextBox box = new IPv4TextBox())
            {
                int changed = 0;
                box.IPAddressChanged += (s, e) => changed++;
                box.Text = "192.168.1.20";
                box.Text = "192.168.1.20";
                // Setting the same address twice raises IPAddressChanged only once, because the
                // second set changes nothing.
                Assert.Equal(1, changed);
                Assert.Equal(System.Net.IPAddress.Parse("192.168.1.20"), box.Value);
                // 192 in the first octet gives class C; 10 below gives class A.
                Assert.Equal(IPType.C, box.Type);

                box.Text = "10.1";
                // A partial address fills the first two octets and leaves the others empty, which
                // shows as 10.1.., and Value then throws a FormatException.
                Assert.Equal("10.1..", box.Text);
                Assert.Equal(IPType.A, box.Type);
                Assert.Throws<FormatException>(() => box.Value);

                KeyPressEventArgs letter = new KeyPressEventArgs('a');
                // The key handler marks a letter as handled, so the letter never reaches the octet
                // box.
                Call(box, "textBox_KeyPress", Field<TextBox>(box, "textBox1"), letter);
                Assert.True(letter.Handled);
            }
        }
    }
}
