/*
 * A dockable monitor window lists MonitorParam rows, each holding a register (ParamReg) and its
 * value text (num), in a grid of 16 lines scrolled by verticalScrollBar1. There are four slots, 0
 * to 3, each held in a static field. Menu handlers add, insert, copy, clear and delete rows, then
 * renumber them with ResetMonitorParamIndex, redraw with ShowMonitorParams and mark the project
 * modified. With the simulator open, ReloadMonitorParams registers every row with the station's
 * MonitorHelper, UpdateMonitorValue reads values back, and edited values are written out through
 * GetMonitorParam. btnEdit_Click and btnPlot_Click switch between edit and plot mode through
 * IsInEditState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using PLCBuilder.Doc.Data;
using PLCBuilder.Doc;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.UI
{
    public partial class FreeMonitorForm : DockContent
    {
        /// <summary>
        /// One window per slot. The constructor and Load set these fields, and FormClosed or a
        /// final FormClosing clears them.
        /// </summary>
        static FreeMonitorForm instance0 = null;
        static FreeMonitorForm instance1 = null;
        static FreeMonitorForm instance2 = null;
        static FreeMonitorForm instance3 = null;
        public static FreeMonitorForm Instance0
        {
            get
            {
                return instance0;
            }
        }
        public static FreeMonitorForm Instance1
        {
            get
            {
                return instance1;
            }
        }
        public static FreeMonitorForm Instance2
        {
            get
            {
                return instance2;
            }
        }
        public static FreeMonitorForm Instance3
        {
            get
            {
                return instance3;
            }
        }
        /// <summary>
        /// True when at least one of the four slot windows exists and is visible.
        /// </summary>
        public static bool InstanceIsShow
        {
            get
            {
                return (FreeMonitorForm.Instance0 != null && FreeMonitorForm.Instance0.Visible) || (FreeMonitorForm.Instance1 != null && FreeMonitorForm.Instance1.Visible) || (FreeMonitorForm.Instance2 != null && FreeMonitorForm.Instance2.Visible) || (FreeMonitorForm.Instance3 != null && FreeMonitorForm.Instance3.Visible);
            }
        }

        /// <summary>
        /// The rows behind the grid. GetInstance can swap in the project's own list, so edits then
        /// change that list directly.
        /// </summary>
        List<MonitorParam> monitorParams;

        /// <summary>
        /// The row that edits, value updates and several menu actions act on. Scroll handlers set
        /// it to the scroll position; some grid handlers set it to the current grid line.
        /// </summary>
        int startIndex;
        /// <summary>
        /// Set by ReloadMonitorParams; null until the simulator is open and a helper was found for
        /// its station.
        /// </summary>
        MonitorHelper mh = null;

        readonly int formIndex;
        /// <summary>
        /// Starts with 16 empty rows numbered 0 to 15 and translates the toolbar and column
        /// headers. The slot number is checked only after that, so an index outside 0 to 3 throws
        /// after the controls are built.
        /// </summary>
        private FreeMonitorForm(int i)
        {
            InitializeComponent();
            monitorParams = new List<MonitorParam>();
            for (int n = 0; n < 16; ++n)
            {
                monitorParams.Add(new MonitorParam(n));
            }

            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                this.toolStripButton1.Text = "Web发布监视器变量";
                this.toolStripButton2.Text = "监视编辑";
                this.toolStripButton4.Text = "打开监视实时绘图器";
                this.toolStripButton3.Text = "刷新范围";
                this.toolStripButton5.Text = "关闭监视绘图器";

                this.monitorMode.HeaderText = "监视方式";
                this.dataName.HeaderText = "变量";
                this.editNote.HeaderText = "注释";
                this.dataType.HeaderText = "数据类型";
                this.dataForamt.HeaderText = "类型";
                this.monitorDataValue.HeaderText = "数值";
                this.drawLine.HeaderText = "绘图";
                this.startMonitorAddress.HeaderText = "标识号";
            }
            else
            {
                this.toolStripButton1.Text = "Online Monitor";
                this.toolStripButton2.Text = "Monitor Editor";
                this.toolStripButton4.Text = "Open real time";
                this.toolStripButton3.Text = "Refresht";
                this.toolStripButton5.Text = "Close plotter";

                this.monitorMode.HeaderText = "Monitor W";
                this.dataName.HeaderText = "Name";
                this.editNote.HeaderText = "Note";
                this.dataType.HeaderText = "Data type";
                this.dataForamt.HeaderText = "Kind";
                this.monitorDataValue.HeaderText = "Value";
                this.drawLine.HeaderText = "Plot";
                this.startMonitorAddress.HeaderText = "Ord";
            }

            this.toolStripButton2.Checked = true;

            if (i < 0 || i > 3)
                throw new Exception("仿真监视界面序号只有4个!");

            formIndex = i;
            switch (i)
            {
                case 0:
                    instance0 = this;
                    break;
                case 1:
                    instance1 = this;
                    break;
                case 2:
                    instance2 = this;
                    break;
                case 3:
                    instance3 = this;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Load also goes through btnEdit_Click, so opening a window marks the project modified.
        /// The tab title is the prefix plus the one-based slot number, so slot 0 shows "监视1".
        /// </summary>
        void FreeMonitorForm_Load(object sender, EventArgs e)
        {
            btnEdit_Click(toolStripButton2, new EventArgs());

            this.Text = "监视" + (formIndex + 1);
            switch (formIndex)
            {
                case 0:
                    this.TabText = Text;
                    instance0 = this;
                    break;
                case 1:
                    this.TabText = Text;
                    instance1 = this;
                    break;
                case 2:
                    this.TabText = Text;
                    instance2 = this;
                    break;
                case 3:
                    this.TabText = Text;
                    instance3 = this;
                    break;
                default:
                    break;
            }

            // An empty list gets one default register in F4 format.
            if (MonitorParams.Count == 0)
                AddMonitorRegister(new ParamData(300), ParamDataFormat.F4);
        }

        public List<MonitorParam> MonitorParams
        {
            get
            {
                return monitorParams;
            }
        }



        void tsmiSelectDeviceAddServer_Click(object sender, EventArgs e)
        {
            ReloadMonitorParams();
        }

        /// <summary>
        /// Needs an open simulator and a MonitorHelper for its station number; without either it
        /// returns false and changes nothing. The helper's list is rebuilt in row order, and rows
        /// with no register pass a null ParamReg.
        /// </summary>
        public bool ReloadMonitorParams()
        {
            if (!MainForm.Instance.SimulatorIsOpened)
            {
                return false;
            }

            mh = MonitorHelper.GetStationMonitorHelper(MainForm.Instance.SimulatorStationNum);
            if (mh == null)
            {
                return false;
            }

            mh.ClearMonitorObjectArray();
            for (int i = 0; i < MonitorParams.Count; ++i)
            {
                mh.AddMonitorObject(MonitorParams[i].ParamReg);
            }
            return true;
        }

        /// <summary>
        /// Calls from another thread are re-posted with BeginInvoke on the main window, whose
        /// InvokeRequired decides the case. The row is chosen by the first character of dataName as
        /// a digit, so "3…" updates row 3; a null data value only redraws.
        /// </summary>
        void UpdateData(string dataName, string data, bool error)
        {
            if (MainForm.Instance.InvokeRequired)
            {
                UpdateDataCallback ud = new UpdateDataCallback(UpdateData);
                MainForm.Instance.BeginInvoke(ud, new object[] { dataName, data, error });
            }
            else
            {
                dataGridView1.FirstDisplayedCell = null;
                if (data != null)
                {
                    MonitorParam p = MonitorParams[Convert.ToInt32(dataName[0] - '0')];
                    p.num = data;
                }
                ShowMonitorParams();
            }
        }

        /// <summary>
        /// Uses the same thread hand-off as UpdateData, then blanks every row's value.
        /// </summary>
        void ClearData(string data)
        {
            if (MainForm.Instance.InvokeRequired)
            {
                ClearDataCallback cd = new ClearDataCallback(ClearData);
                MainForm.Instance.BeginInvoke(cd, new object[] { data });
            }
            else
            {
                foreach (MonitorParam p in MonitorParams)
                {
                    p.num = "";
                }
                ShowMonitorParams();
            }
        }

        /// <summary>
        /// Acts only when the current row has more than five cells. The first character's code less
        /// 0x30 is added to startIndex: for "3" (code 0x33) with startIndex 4 the result is 7. With
        /// the simulator open the result is held to 0 to 15, and it is written to cell 5 as text.
        /// </summary>
        void DrawLine()
        {
            DataGridViewCellCollection cells = dataGridView1.CurrentRow.Cells;
            if (cells.Count > 5)
            {


                int start = Convert.ToInt32(cells[0].Value.ToString()[0]) - 0x30 + startIndex;

                if (MainForm.Instance.SimulatorIsOpened)
                {
                    if (start > 15)
                    {
                        start = 15;
                    }
                    else if (start < 0)
                    {
                        start = 0;
                    }
                }
                cells[5].Value = Convert.ToString(start);
            }
        }

        /// <summary>
        /// Compares by reference rather than by formIndex, so only a slot that still holds this
        /// window is cleared.
        /// </summary>
        void FreeMonitorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this == instance0)
                instance0 = null;
            else if (this == instance1)
                instance1 = null;
            else if (this == instance2)
                instance2 = null;
            else if (this == instance3)
                instance3 = null;
        }

        /// <summary>
        /// The config dialog starts from a new register built from startIndex. OK with no register
        /// clears the register of row startIndex, if that index is in range. OK with a register
        /// hands it to AddMonitorRegister, which puts it in the first row without one rather than
        /// in row startIndex, using the type's default format.
        /// </summary>
        void tsmiEdit_Click(object sender, EventArgs e)
        {
            ParamData pd = new ParamData((short)startIndex);
            ParamDataConfig dataConfig = new ParamDataConfig(pd);
            if (dataConfig.ShowDialog() == DialogResult.OK)
            {
                if (dataConfig.ParamData == null)
                {
                    if (startIndex >= 0 && startIndex < monitorParams.Count)
                        monitorParams[startIndex].ParamReg = null;
                }
                else
                {
                    AddMonitorRegister(dataConfig.ParamData, MonitorParam.GetDefaultDataFormat(dataConfig.ParamData.DataType));
                }
                MainForm.Instance.IsDocumentModified = true;
                ShowMonitorParams();
            }
        }

        void FreeMonitorForm_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The plot, ordinal, type and kind columns, the row headers when shown, and each visible
        /// flexible column (name, value, note) count as used width. The leftover is shared among
        /// the visible flexible columns. For example, with grid width 1000, used width 700 and
        /// three visible columns, each becomes 100. At grid width 800 the leftover of 100 is below
        /// 200, so each becomes 200.
        /// </summary>
        void ResizeMonitorHead()
        {
            int count = 0;

            int exceptWidth = dataGridView1.Columns[drawLine.Index].Width + dataGridView1.Columns[startMonitorAddress.Index].Width +
                    dataGridView1.Columns[dataType.Index].Width +
                dataGridView1.Columns[dataForamt.Index].Width +
                (dataGridView1.RowHeadersVisible ? dataGridView1.RowHeadersWidth : 0);

            if (dataGridView1.Columns[dataName.Index].Visible)
            {
                exceptWidth += dataGridView1.Columns[dataName.Index].Width;
                ++count;
            }
            if (dataGridView1.Columns[monitorDataValue.Index].Visible)
            {
                exceptWidth += dataGridView1.Columns[monitorDataValue.Index].Width;
                ++count;
            }
            if (dataGridView1.Columns[editNote.Index].Visible)
            {
                exceptWidth += dataGridView1.Columns[editNote.Index].Width;
                ++count;
            }

            // Keeps the division below from dividing by zero when no flexible column is visible.
            if (count == 0)
                count = 1;
            int w = (dataGridView1.Width - exceptWidth);
            if (w < 200)
            {
                w = 200 * count;
            }
            w /= count;

            if (dataGridView1.Columns[dataName.Index].Visible)
            {
                dataGridView1.Columns[dataName.Index].Width = w;
            }
            if (dataGridView1.Columns[monitorDataValue.Index].Visible)
            {
                dataGridView1.Columns[monitorDataValue.Index].Width = w;
            }
            if (dataGridView1.Columns[editNote.Index].Visible)
            {
                dataGridView1.Columns[editNote.Index].Width = w;
            }
        }

        /// <summary>
        /// True while the simulator's thread task started here is running.
        /// </summary>
        bool isTaskStart = false;
        /// <summary>
        /// In the Debug runtime state the button toggles between suspend and run requests.
        /// Otherwise it starts the simulator's thread task in the Runtime state when none is
        /// running, or stops the task it started. The button text follows the state.
        /// </summary>
        void btnStart_Click(object sender, EventArgs e)
        {
            if (MainForm.Instance.SimulatorIsOpened)
            {
                if (MainForm.Instance.RuntimeState == RuntimeState.Debug)
                {
                    if (!MainForm.Instance.RuntimeDebugIsSuspended)
                    {
                        MainForm.Instance.mainStateService.SuspendRequest();
                        this.toolStripButton5.Text = "执行";
                    }
                    else
                    {
                        MainForm.Instance.mainStateService.RunRequest();
                        this.toolStripButton5.Text = "0";
                    }
                }
                else
                {
                    if (MainForm.Instance.SimulatorState == BuilderState.Runtime && !isTaskStart)
                    {
                        isTaskStart = MainForm.Instance.Simulator.StartThreadTask();
                        if (isTaskStart)
                            this.toolStripButton5.Text = "0";
                    }
                    else if (isTaskStart)
                    {
                        MainForm.Instance.Simulator.StopThreadTask();
                        isTaskStart = false;
                        this.toolStripButton5.Text = "执行";
                    }
                }
            }
        }

        void tsmiAdd_Click(object sender, EventArgs e)
        {
            // A count above 255 returns, so the list holds at most 256 rows.
            if (monitorParams.Count > 255)
                return;
            MonitorParams.Add(new MonitorParam(monitorParams.Count));
            // The scroll range grows only past 16 rows; Maximum is the count less 17, so 20 rows
            // give 3.
            if (monitorParams.Count > 16)
                verticalScrollBar1.Maximum = monitorParams.Count - 16 - 1;

            ResetMonitorParamIndex();
            ShowMonitorParams();
            MainForm.Instance.IsDocumentModified = true;
        }

        /// <summary>
        /// Makes each row's Ordinal equal to its list position, which ShowMonitorParams shows in
        /// the ordinal column.
        /// </summary>
        void ResetMonitorParamIndex()
        {
            int at = 0;
            foreach (MonitorParam mp in this.monitorParams)
            {
                mp.Ordinal = at++;
            }
        }

        /// <summary>
        /// Inserts before row startIndex. List.Insert throws if startIndex is above the count, and
        /// the new row's ordinal is corrected by the renumbering.
        /// </summary>
        void tsmiInsert_Click(object sender, EventArgs e)
        {
            if (monitorParams.Count > 255)
                return;
            MonitorParams.Insert(startIndex, new MonitorParam(monitorParams.Count));
            if (monitorParams.Count > 16)
                verticalScrollBar1.Maximum = monitorParams.Count - 16 - 1;

            ResetMonitorParamIndex();
            ShowMonitorParams();
            MainForm.Instance.IsDocumentModified = true;
        }

        /// <summary>
        /// Casts the step to the register's own type before IncreaseValue adds it; any other
        /// type is ignored.
        /// </summary>
        void biasDataValue(MonitorParam mp, int biasValue)
        {
            // Narrowing casts keep only the low bits unless checked arithmetic is on, so a step of
            // 300 on a Byte register adds 44.
            if (mp == null || mp.ParamReg == null) return;

            switch (mp.ParamReg.DataType.Name)
            {
                case "Byte": mp.ParamReg.IncreaseValue((byte)biasValue); break;
                case "SByte": mp.ParamReg.IncreaseValue((sbyte)biasValue); break;
                case "Int16": mp.ParamReg.IncreaseValue((short)biasValue); break;
                case "UInt16": mp.ParamReg.IncreaseValue((ushort)biasValue); break;
                case "Int32": mp.ParamReg.IncreaseValue(biasValue); break;
                case "UInt32": mp.ParamReg.IncreaseValue((uint)biasValue); break;
                case "Int64": mp.ParamReg.IncreaseValue((long)biasValue); break;
                case "UInt64": mp.ParamReg.IncreaseValue((ulong)biasValue); break;
                case "Double": mp.ParamReg.IncreaseValue((double)biasValue); break;
                case "Single": mp.ParamReg.IncreaseValue((float)biasValue); break;
            }
        }

        /// <summary>
        /// With no temp row it reads: the register is read synchronously when the helper exists,
        /// and true is returned even when no read happened. With a temp row it writes: only when
        /// temp shows the same register (equal StrView), in which case the value goes into the
        /// register and, in the Runtime state, to the output pin. Closed simulator, an index out of
        /// range or a row without a register return false.
        /// </summary>
        bool TransMonitorParamValue(int indx, ref MonitorParam temp)
        {
            if (!MainForm.Instance.SimulatorIsOpened)
                return false;

            if (indx >= 0 && indx < monitorParams.Count && monitorParams[indx].ParamReg != null)
            {
                if (temp != null)
                {
                    if (temp.ParamReg.StrView == monitorParams[indx].ParamReg.StrView)
                    {
                        monitorParams[indx].ParamReg.SetValueString(temp.ParamReg.DataFormat, temp.num);
                        if (MainForm.Instance.SimulatorState == BuilderState.Runtime)
                            MainForm.Instance.Simulator.WriteOutputPin(monitorParams[indx].ParamReg);
                        return true;
                    }
                }
                else
                {
                    if (mh != null && mh.SyncReadObject(monitorParams[indx].ParamReg))
                    {
                        // The register's text in its own format is converted to a value of its
                        // data type and then formatted back, so the shown text is normalised to
                        // that type and format.
                        monitorParams[indx].num = ParamData.GetValueString(ParamData.ConvertParamDataToValue(monitorParams[indx].ParamReg.GetValueString(monitorParams[indx].ParamReg.DataFormat), monitorParams[indx].ParamReg.DataType), monitorParams[indx].ParamReg.DataType, monitorParams[indx].ParamReg.DataFormat);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Acts on row startIndex plus indx. The row's typed text is turned into the view form, and
        /// in the Runtime state the register is sent to the simulator's output pin.
        /// </summary>
        void GetMonitorParam(int indx)
        {
            if (!MainForm.Instance.SimulatorIsOpened)
                return;

            if (indx >= 0 && startIndex + indx < monitorParams.Count)
            {
                monitorParams[startIndex + indx].num = ParamData.ConvertMonitorParamView(monitorParams[startIndex + indx], monitorParams[startIndex + indx].num);
                if (MainForm.Instance.SimulatorIsOpened && MainForm.Instance.SimulatorState == BuilderState.Runtime)
                    MainForm.Instance.Simulator.WriteOutputPin(monitorParams[startIndex + indx].ParamReg);
            }
        }

        /// <summary>
        /// Follows the scroll position and redraws from there.
        /// </summary>
        void hScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            startIndex = verticalScrollBar1.Value;
            ShowMonitorParams();
        }

        /// <summary>
        /// Appends a clone of the row under the current grid line, found as scroll position plus
        /// line index, at the end of the list.
        /// </summary>
        void tsmiCopy_Click(object sender, EventArgs e)
        {
            MonitorParams.Add(monitorParams[verticalScrollBar1.Value + dataGridView1.CurrentRow.Index].Clone());
            if (monitorParams.Count > 16)
                verticalScrollBar1.Maximum = monitorParams.Count - 16 - 1;
            ResetMonitorParamIndex();
            ShowMonitorParams();

            MainForm.Instance.IsDocumentModified = true;
        }

        /// <summary>
        /// Shows again the value of up to 16 rows from startIndex onward, stopping at the end of the list.
        /// </summary>
        void notExchange_Click(object sender, EventArgs e)
        {
            for (int n = 0; n < 16 && startIndex + n < MonitorParams.Count; ++n)
            {
                // Rows without a register show blank; the others show their stored DataValue,
                // formatted through their type and format.
                MonitorParams[startIndex + n].num = MonitorParams[startIndex + n].ParamReg == null ? "" : ParamData.GetValueString(ParamData.ConvertParamDataToValue(ParamData.GetValueString(MonitorParams[startIndex + n].ParamReg.DataValue, MonitorParams[startIndex + n].ParamReg.DataType), MonitorParams[startIndex + n].ParamReg.DataType), MonitorParams[startIndex + n].ParamReg.DataType, MonitorParams[startIndex + n].ParamReg.DataFormat);
            }
            ShowMonitorParams();
        }

        /// <summary>
        /// Reads live values from row startIndex onward, then redraws.
        /// </summary>
        void tsmiNotExchangeAddress_Click(object sender, EventArgs e)
        {
            UpdateMonitorValue(startIndex);
            ShowMonitorParams();
        }

        void tsmiEditNote_Click(object sender, EventArgs e)
        {
            // A row without a register gets a new short register that is not stored in any row, so
            // its note is not kept in the list.
            ParamData pm = monitorParams[startIndex].ParamReg != null ? monitorParams[startIndex].ParamReg : new ParamData(-1, typeof(short), MainForm.Instance != null ? MainForm.Instance.RealProjectExePath : AppDomain.CurrentDomain.BaseDirectory);
            ParamNoteEditor noteEditor = new ParamNoteEditor(pm);
            if (noteEditor.ShowDialog() == DialogResult.OK)
            {
                ShowMonitorParams();
                MainForm.Instance.IsDocumentModified = true;
            }
        }

        /// <summary>
        /// With several cells selected, each one in the column just after the name column removes
        /// its row and appends an empty row at the end, so the count stays the same, and each other
        /// cell empties its row; with one cell, only the current row is emptied. Grid line r shows
        /// the list row at the scroll position plus r.
        /// </summary>
        void tsmiClear_Click(object sender, EventArgs e)
        {
            // Bottom line first, and in a line the removing cell last, so a removal never moves a
            // row that is still to be cleared.
            var cells = this.dataGridView1.SelectedCells.Cast<DataGridViewCell>().OrderByDescending(c => c.RowIndex).ThenBy(c => c.ColumnIndex - dataName.Index == 1).ToList();
            if (cells.Count > 1)
            {
                for(int i = 0; i <  cells.Count; i ++)
                {
                    // Offset 1 from the name column is the column whose cells remove the row.
                    int index = cells[i].ColumnIndex - dataName.Index;
                    int rowIndex = cells[i].RowIndex + verticalScrollBar1.Value;
                    if (index == 1)
                    {
                        monitorParams[rowIndex].ParamReg = null;
                        monitorParams.RemoveAt(rowIndex);
                        // The appended row is built with the count after the removal, and its
                        // ordinal is renumbered below.
                        monitorParams.Add(new MonitorParam(monitorParams.Count));
                    }
                    else
                    {
                        // Any other column replaces the row in place with an empty row that keeps
                        // its position.
                        monitorParams[rowIndex] = new MonitorParam(rowIndex);
                    }
                }
                ResetMonitorParamIndex();
                ShowMonitorParams();
                MainForm.Instance.IsDocumentModified = true;
                return;
            }

            // With one cell, the row under the current line becomes an empty row; its -1 ordinal
            // is fixed by the renumbering.
            MonitorParam mp = new MonitorParam(-1, typeof(short));
            mp.ParamReg = null;
            monitorParams[verticalScrollBar1.Value + dataGridView1.CurrentRow.Index] = mp;
            ResetMonitorParamIndex();

            ShowMonitorParams();
            MainForm.Instance.IsDocumentModified = true;
        }

        void tsmiMonitorSetting_Click(object sender, EventArgs e)
        {
            // Refused with a message while no project is open; OK in the options dialog marks the
            // project modified.
            if (MainForm.Instance.CurrentScheme == null)
            {
                MessageBox.Show("没有打开过工程！");
                return;
            }
            using (MonitorOptionForm monitorOption = new MonitorOptionForm())
            {
                if (monitorOption.ShowDialog() == DialogResult.OK)
                {
                    MainForm.Instance.IsDocumentModified = true;
                }
            }
        }

        void FreeMonitorForm_Activated(object sender, EventArgs e)
        {
            // Tells the interface controller that this monitor is now the active one.
            MainForm.Instance.InterfaceController.ActivateMonitorEditor(this);
        }

        void FreeMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // While the main window is live, closing is cancelled and handed to
            // CloseMonitorEditor. The dock state is saved and restored around that call so the
            // pane keeps its place.
            if (MainForm.Instance.FormLive)
            {
                e.Cancel = true;
                DockState dock = this.DockState;
                MainForm.Instance.InterfaceController.CloseMonitorEditor(this);
                this.DockState = dock;
                return;
            }
            // Only when the main window is no longer live does the window really close, and its
            // slot is cleared by formIndex.
            if (formIndex == 0)
            {
                instance0 = null;
            }
            else if (formIndex == 1)
            {
                instance1 = null;
            }
            else if (formIndex == 2)
            {
                instance2 = null;
            }
            else if (formIndex == 3)
            {
                instance3 = null;
            }
            return;
        }

        /// <summary>
        /// Edit mode: the edit button is checked and the plot button unchecked, and the row menu is
        /// enabled again.
        /// </summary>
        void btnEdit_Click(object sender, EventArgs e)
        {
            toolStripButton4.Checked = false;
            toolStripButton2.Checked = true;
            DrawOnLine();
            ShowMonitorParams();
            IsInEditState = true;

            MainForm.Instance.IsDocumentModified = true;
        }

        void btnPlot_Click(object sender, EventArgs e)
        {
            // A plot window is created only when there is none or it is disposed; the record and
            // chart flags are set before it is built.
            if (FreePlotForm.Instance == null || FreePlotForm.Instance.IsDisposed)
            {
                FreePlotForm.RecordChanged = true;
                FreePlotForm.ChartInfoChanged = true;
                FreePlotForm.Instance = new FreePlotForm();
            }
            FreePlotForm.MonitorIndex = formIndex;
            // The plotter gets this window's list itself, not a copy.
            FreePlotForm.ChartInfoInstance = MonitorParams;

            toolStripButton4.Checked = true;
            toolStripButton2.Checked = false;
            // The row menu stays off in plot mode until btnEdit_Click turns it back on.
            dataGridView1.ContextMenuStrip.Enabled = false;
            ShowMonitorParams();
            IsInEditState = false;
        }

        void tsmiStartAddress_TextChanged(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentScheme == null || this.dataGridView1.CurrentRow == null)
                return;
            // startIndex becomes the grid line number, without the scroll position added.
            startIndex = dataGridView1.CurrentRow.Index;
            ShowMonitorParams();
        }

        void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (MainForm.Instance.CurrentScheme == null || this.dataGridView1.CurrentRow == null)
                return;
            // Uses the grid line number in the same way, without the scroll position.
            startIndex = dataGridView1.CurrentRow.Index;
        }

        void verticalScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            startIndex = verticalScrollBar1.Value;
            ShowMonitorParams();
        }

        /// <summary>
        /// Outside edit mode, column 5 colours its cell by where its paired row lies: green when the
        /// pair is above, crimson when below, silver when there is none.
        /// </summary>
        void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= dataGridView1.Rows.Count)
            {
                return;
            }

            // The row's default background is the starting colour for every branch below.
            Color factBack = dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
            if (IsInEditState == false && e.ColumnIndex == 5)
            {
                bool b = false;
                if (e.Value != null && !string.IsNullOrWhiteSpace(e.Value.ToString()))
                {
                    // The paired row is startIndex plus the first digit of the cell text:
                    // startIndex 2 and "5" give row 7. That row's cell 5 is then set to this row's
                    // first digit as a character, so row 12 writes '1'.
                    int num = Convert.ToInt32(startIndex + e.Value.ToString()[0] - '0');
                    if (num >= 0 && num < dataGridView1.Rows.Count)
                    {
                        dataGridView1.Rows[num].Cells[5].Value = e.RowIndex.ToString()[0];
                        if (e.RowIndex > num)
                        {
                            factBack = Color.ForestGreen;
                            b = true;
                        }
                        else if (e.RowIndex < num)
                        {
                            factBack = Color.Crimson;
                            b = true;
                        }
                    }
                }
                if (!b)
                {
                    factBack = Color.Silver;
                }
                e.CellStyle.BackColor = factBack;
            }
            else if (e.ColumnIndex > 0)
            {
                // For other columns past the first, each visible cell of the row gets the row's
                // background and white text.
                foreach (DataGridViewCell c in dataGridView1.Rows[e.RowIndex].Cells)
                {
                    if (c.Visible)
                    {
                        c.Style.BackColor = factBack;
                        c.Style.ForeColor = Color.White;
                    }
                }
            }
        }

        void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!MainForm.Instance.SimulatorIsOpened)
            {
                return;
            }
            // With the simulator open, the current grid line becomes startIndex.
            int i = this.dataGridView1.CurrentRow.Index;
            if (this.startIndex != i)
            {
                this.startIndex = i;
            }
        }

        void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                if (this.dataGridView1.CurrentRow == null)
                {
                    return;
                }
                // Delete acts on the list row under the current line, found as scroll position
                // plus line index.
                this.startIndex = this.verticalScrollBar1.Value + this.dataGridView1.CurrentRow.Index;
                if (this.startIndex >= 0 && this.startIndex < this.monitorParams.Count)
                {
                    this.monitorParams[this.startIndex].ParamReg = null;
                    this.monitorParams.RemoveAt(this.startIndex);
                    // A fresh row is appended after the removal so the row count stays the same.
                    this.monitorParams.Add(new MonitorParam(this.monitorParams.Count));
                    this.ResetMonitorParamIndex();
                    this.ShowMonitorParams();
                    MainForm.Instance.IsDocumentModified = true;
                }
            }
        }

        void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox)
            {
                ComboBox comboBox = e.Control as ComboBox;
                // WinForms reuses editing controls, so the handler is removed before being added
                // to keep it attached once.
                comboBox.SelectedIndexChanged -= ComboBox_SelectedIndexChanged;
                comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MainForm.Instance.CurrentScheme == null || this.dataGridView1.CurrentRow == null)
                return;
            DataGridViewCellCollection cells = dataGridView1.CurrentRow.Cells;
            int at = dataGridView1.CurrentRow.Index;
            // Column 6 and startIndex both get the current grid line number.
            cells[6].Value = at;

            startIndex = at;
        }

        void drawLine_Click(object sender, EventArgs e)
        {
            DataGridViewCellCollection cells = dataGridView1.CurrentRow.Cells;
            int at = dataGridView1.CurrentRow.Index;
            if (MainForm.Instance.SimulatorIsOpened)
            {
                // With the simulator open, the line is held to 0 to 15.
                if (at > 15)
                {
                    at = 15;
                }
                else if (at < 0)
                {
                    at = 0;
                }
            }
            startIndex = at;
            cells[5].Value = 0x30;
            cells[6].Value = 0x30;

            // DrawLine then recomputes cell 5 from cell 0 and startIndex.
            DrawLine();
        }

        void btnTransmitter_Click(object sender, EventArgs e)
        {
            // Refused while the project has no directory.
            if (string.IsNullOrWhiteSpace(MainForm.Instance.CurrentProjectDirectory))
            {
                MessageBox.Show(System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? "请先保存工程和编译工程，再开启Web监视！" : "Please save and build current plc project, then open web monitor");
                return;
            }
            // The dialog gets the rows as an array and the scheme's generated data size plus
            // 0x5F0. The first press checks the button and shows the dialog; while it is checked,
            // an OK result unchecks it. Either way the window leaves edit mode.
            using (WebMonitorDialog wd = new WebMonitorDialog(MonitorParams.ToArray(), MainForm.Instance.CurrentScheme.ModGenerateDataSize + 0x5F0))
            {
                IsInEditState = false;
                if (!toolStripButton1.Checked)
                {
                    toolStripButton1.Checked = true;
                    toolStripButton2.Checked = false;
                    wd.ShowDialog();
                }
                else if (wd.ShowDialog() == DialogResult.OK)
                {
                    toolStripButton1.Checked = false;
                }
                ShowMonitorParams();
            }
        }

        /// <summary>
        /// Works only in edit mode. A grid line past the last row adds a row; columns 1 to 3 open
        /// the register editor and column 9 opens the note editor. The check compares the grid line
        /// index with the row count.
        /// </summary>
        private void dataGridView1_CellDoubleClick_1(object sender, DataGridViewCellEventArgs e)
        {
            if (!Editable)
                return;

            DataGridViewCell cell = this.dataGridView1.CurrentCell;
            if (e.RowIndex > (MonitorParams.Count - 1))
            {
                this.tsmiAdd_Click(sender, e);
            }
            else if (cell != null && (cell.ColumnIndex == 1 || cell.ColumnIndex == 2 || cell.ColumnIndex == 3))
            {
                this.tsmiEdit_Click(sender, e);
            }
            else if (cell != null && cell.ColumnIndex == 9)
            {
                this.tsmiEditNote_Click(sender, e);
            }
        }

        /// <summary>
        /// Signatures used to re-post UpdateData and ClearData through BeginInvoke.
        /// </summary>
        delegate void UpdateDataCallback(string dataName, string data, bool error);
        delegate void ClearDataCallback(string data);

        /// <summary>
        /// True in monitor-edit mode (the 监视编辑 button); the rows can be edited only then.
        /// </summary>
        bool IsInEditState = true;

        bool Editable
        {
            get
            {
                return IsInEditState;
            }
        }

        /// <summary>
        /// The window of slot i (0 to 3), made when it does not exist yet. Its rows are the
        /// project's list for that slot, so they are kept and saved with the project; like the
        /// window's own list, it holds at least 16 rows, and an empty one starts with the default
        /// register.
        /// </summary>
        public static FreeMonitorForm GetInstance(int i, List<MonitorParam> projectParams)
        {
            // A slot outside 0 to 3 finds nothing, and the constructor then throws for it.
            FreeMonitorForm frm = i == 0 ? instance0 : i == 1 ? instance1 : i == 2 ? instance2 : i == 3 ? instance3 : null;
            if (frm == null || frm.IsDisposed)
                frm = new FreeMonitorForm(i);
            // Giving the slot the list it already has leaves the window as it is.
            if (projectParams != null && projectParams != frm.monitorParams)
            {
                frm.monitorParams = projectParams;
                // An empty project list first gets the default register, then empty rows up to 16.
                if (projectParams.Count == 0)
                    frm.AddMonitorRegister(new ParamData(300), ParamDataFormat.F4);
                while (projectParams.Count < 16)
                    projectParams.Add(new MonitorParam(projectParams.Count));
                frm.startIndex = 0;
                // Scrolling back to the top runs the scroll handler only when the value changes,
                // so startIndex is also reset above.
                frm.verticalScrollBar1.Value = 0;
                if (projectParams.Count > 16)
                    frm.verticalScrollBar1.Maximum = projectParams.Count - 16 - 1;
                frm.ShowMonitorParams();
            }
            return frm;
        }

        /// <summary>
        /// Fills the 16 grid lines from the row the scroll bar stands at; lines past the end of
        /// the list stay blank.
        /// </summary>
        void ShowMonitorParams()
        {
            // The lines follow the scroll position, not startIndex.
            int start = verticalScrollBar1.Value;
            if (dataGridView1.RowCount != 16)
                dataGridView1.RowCount = 16;
            for (int r = 0; r < 16; ++r)
            {
                DataGridViewCellCollection cells = dataGridView1.Rows[r].Cells;
                MonitorParam mp = start + r < monitorParams.Count ? monitorParams[start + r] : null;
                ParamData pm = mp != null ? mp.ParamReg : null;
                cells[startMonitorAddress.Index].Value = mp != null ? mp.Ordinal.ToString() : "";
                cells[dataName.Index].Value = pm != null ? pm.StrView : "";
                cells[dataType.Index].Value = pm != null && pm.DataType != null ? pm.DataType.Name : "";
                cells[dataForamt.Index].Value = pm != null ? pm.DataFormat.ToString() : "";
                cells[monitorDataValue.Index].Value = mp != null ? mp.num : "";
                cells[editNote.Index].Value = pm != null ? pm.Note : "";
            }
        }

        /// <summary>
        /// Puts the register, read as the format's type, into the first row that has none, or
        /// appends a row; the list is capped at 256 rows like tsmiAdd_Click.
        /// </summary>
        void AddMonitorRegister(ParamData pd, ParamDataFormat format)
        {
            pd.DataFormat = format;
            // The format is set first, because the data type is derived from it together with the
            // old type.
            pd.DataType = ParamData.FormatType(format, pd.DataType);
            // A free row is reused first: with rows 0 to 2 holding registers and row 3 empty, the
            // register goes into row 3.
            MonitorParam mp = monitorParams.Find(p => p.ParamReg == null);
            if (mp == null)
            {
                if (monitorParams.Count > 255)
                    return;
                mp = new MonitorParam(monitorParams.Count);
                monitorParams.Add(mp);
                if (monitorParams.Count > 16)
                    verticalScrollBar1.Maximum = monitorParams.Count - 16 - 1;
            }
            mp.ParamReg = pd;
            // Clears the old text so a reused row does not show another register's value.
            mp.num = "";
            ResetMonitorParamIndex();
            ShowMonitorParams();
        }

        /// <summary>
        /// Reads the live values of the rows from indx onward back from the simulator.
        /// </summary>
        void UpdateMonitorValue(int indx)
        {
            // Every row is registered with the helper first; with a closed simulator or no helper,
            // nothing is read.
            if (!ReloadMonitorParams())
                return;
            // A null temp puts TransMonitorParamValue in read mode for each row.
            MonitorParam temp = null;
            for (int n = indx; n < monitorParams.Count; ++n)
            {
                TransMonitorParamValue(n, ref temp);
            }
        }

        /// <summary>
        /// Back from plotting to editing: the row menu works again.
        /// </summary>
        void DrawOnLine()
        {
            dataGridView1.ContextMenuStrip.Enabled = true;
        }

        /// <summary>
        /// A value typed into the value column is forced: it goes into the row and, while the
        /// simulator runs, to the device.
        /// </summary>
        void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only edits in the value column on a line that maps to an existing row are taken.
            if (e.ColumnIndex != monitorDataValue.Index || verticalScrollBar1.Value + e.RowIndex >= monitorParams.Count)
                return;
            startIndex = verticalScrollBar1.Value + e.RowIndex;
            object v = dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
            monitorParams[startIndex].num = v == null ? "" : v.ToString();
            // Index 0 means the row just stored in startIndex.
            GetMonitorParam(0);
            ShowMonitorParams();
        }
    }
}
