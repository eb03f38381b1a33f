/*
 * Adds the 监控, 仿真 and PLC menus to the main window and holds the state those windows share: the
 * simulator, its run state, the debug-suspend flag, the state service and the interface
 * controller. InitMonitor must run once, from the constructor, after menuMain exists; it creates
 * the service and the controller and wires up the menus. The simulator is created on the first
 * open and kept afterwards, so later opens and closes reuse one object. Each monitor window takes
 * its rows from one of four lists of the current project, chosen by slot.
 */
using System.Windows.Forms;
using DeviceSimulator;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 主窗口：监控、仿真器、存储区和下载
    /// </summary>
    public partial class MainForm
    {
        private ToolStripMenuItem menuMonitor;
        private ToolStripMenuItem menuSimulator;
        private ToolStripMenuItem menuPLC;

        /// <summary>
        /// Created by the first OpenSimulator and never replaced, so CloseSimulator only closes it.
        /// </summary>
        private Simulator simulator;
        /// <summary>
        /// Set to false by the FormClosing handler once closing goes ahead.
        /// </summary>
        private bool formLive = true;

        /// <summary>
        /// 仿真器（控制器替身）；null until it is opened the first time.
        /// </summary>
        public Simulator Simulator
        {
            get { return simulator; }
        }

        public bool SimulatorIsOpened
        {
            // False before the first open, and false whenever the simulator reports itself closed.
            get { return simulator != null && simulator.IsOpened; }
        }

        /// <summary>
        /// 仿真器站号
        /// </summary>
        public int SimulatorStationNum
        {
            // Fixed at 1. It is the station number passed to the simulator when the simulator is
            // created.
            get { return 1; }
        }

        public BuilderState SimulatorState { get; set; }

        public RuntimeState RuntimeState { get; set; }

        public bool RuntimeDebugIsSuspended { get; set; }

        public MainStateService mainStateService;

        public InterfaceController InterfaceController { get; private set; }

        /// <summary>
        /// True until the main window closes; tool windows only hide while it lives.
        /// </summary>
        public bool FormLive
        {
            // Also false once the form has been disposed.
            get { return formLive && !IsDisposed; }
        }

        /// <summary>
        /// 当前工程
        /// </summary>
        public PLC CurrentScheme
        {
            get { return BuildHelper.Instance.PLC; }
        }

        /// <summary>
        /// 当前工程文件所在目录；未保存的工程为null
        /// </summary>
        public string CurrentProjectDirectory
        {
            get
            {
                ProjectLocation cur = BuildHelper.Instance.CurProject;
                // A project saved as dir\pump.ext gives dir. No project, or an empty path, gives
                // null.
                return cur == null || string.IsNullOrEmpty(cur.Path) ? null : System.IO.Path.GetDirectoryName(cur.Path);
            }
        }

        private void InitMonitor()
        {
            mainStateService = new MainStateService(this);
            InterfaceController = new InterfaceController(this);
            // A cancelled close leaves formLive true; a close that goes ahead sets it false. The
            // handler reads e.Cancel at the moment it runs.
            FormClosing += (s, e) => formLive = e.Cancel;

            menuMonitor = new ToolStripMenuItem("监控");
            for (int i = 0; i < 4; ++i)
            {
                // Each lambda captures its own copy. Capturing i would give every item the value 4
                // after the loop ends, and MonitorParamsOf would send all four to the
                // MonitorParams3 list.
                int slot = i;
                menuMonitor.DropDownItems.Add("监视" + (i + 1), null, (s, e) => OpenMonitor(slot));
            }
            menuMonitor.DropDownItems.Add(new ToolStripSeparator());
            // The dialogs opened from these items are modal and are disposed when they close.
            menuMonitor.DropDownItems.Add("监视参数", null, (s, e) => { using (MonitorParamForm f = new MonitorParamForm()) f.ShowDialog(this); });
            menuMonitor.DropDownItems.Add("修改寄存器", null, (s, e) => { using (ModifyRegForm f = new ModifyRegForm()) f.ShowDialog(this); });

            menuSimulator = new ToolStripMenuItem("仿真");
            menuSimulator.DropDownItems.Add("打开仿真器", null, (s, e) => OpenSimulator());
            menuSimulator.DropDownItems.Add("关闭仿真器", null, (s, e) => CloseSimulator());

            menuPLC = new ToolStripMenuItem("PLC");
            menuPLC.DropDownItems.Add("下载", null, (s, e) => { using (DownLoadForm f = new DownLoadForm(false, ExecMode.Download)) f.ShowDialog(this); });
            menuPLC.DropDownItems.Add("掉电停止", null, (s, e) => { using (PowerStopForm f = new PowerStopForm()) f.ShowDialog(this); });
            menuPLC.DropDownItems.Add(new ToolStripSeparator());
            menuPLC.DropDownItems.Add("新建存储区", null, (s, e) => NewMemory());

            menuMain.Items.Add(menuMonitor);
            menuMain.Items.Add(menuSimulator);
            menuMain.Items.Add(menuPLC);
        }

        /// <summary>
        /// 打开监视窗口 0..3：its rows are the project's list of that slot.
        /// </summary>
        public FreeMonitorForm OpenMonitor(int slot)
        {
            // GetInstance gets the slot number together with that slot's parameter list, which is
            // null when there is no project.
            FreeMonitorForm frm = FreeMonitorForm.GetInstance(slot, MonitorParamsOf(slot));
            InterfaceController.ActivateMonitorEditor(frm);
            return frm;
        }

        System.Collections.Generic.List<MonitorParam> MonitorParamsOf(int slot)
        {
            PLC plc = CurrentScheme;
            if (plc == null)
                return null;
            switch (slot)
            {
                case 0: return plc.MonitorParams;
                case 1: return plc.MonitorParams1;
                case 2: return plc.MonitorParams2;
                // Every slot other than 0, 1 and 2, negative ones included, maps to
                // MonitorParams3.
                default: return plc.MonitorParams3;
            }
        }

        /// <summary>
        /// 打开仿真器：it starts running, so forced values go to it.
        /// </summary>
        public bool OpenSimulator()
        {
            if (simulator == null)
                simulator = new Simulator(SimulatorStationNum);
            // If opening fails, the simulator object is kept and SimulatorState stays as it was.
            if (!simulator.Open())
                return false;
            SimulatorState = BuilderState.Runtime;
            SetStatusText("仿真器已打开");
            return true;
        }

        public void CloseSimulator()
        {
            if (simulator != null)
                simulator.Close();
            // State goes back to Edit even when no simulator was ever created.
            SimulatorState = BuilderState.Edit;
            SetStatusText("仿真器已关闭");
        }

        /// <summary>
        /// 新建存储区：added to the project and its tree, and opened in its editor.
        /// </summary>
        private void NewMemory()
        {
            PLC plc = CurrentScheme;
            if (plc == null)
                return;
            // The new region is added to PlcMemorys only after the dialog returns OK. On cancel it
            // is dropped and the project is not marked modified.
            PLCMemory mem = plc.PlcMemorys.CreateNew();
            using (NewMemoryForm f = new NewMemoryForm(mem, true))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            plc.PlcMemorys.PlcMemorys.Add(mem);
            IsDocumentModified = true;
            // The tree is rebuilt before the editor opens, so the new region shows up in it.
            LoadProjectTree();
            ShowEditForm(mem);
        }
    }

    /// <summary>
    /// 把监视变量的值写入仿真器
    /// </summary>
    public static class SimulatorPins
    {
        /// <summary>
        /// Extension method. A null pm returns false without touching the simulator. Otherwise the
        /// register type as an int, the start address, the word count and the raw value go to
        /// Simulator.Write, and its result is returned.
        /// </summary>
        public static bool WriteOutputPin(this Simulator sim, ParamData pm)
        {
            if (pm == null)
                return false;
            return sim.Write((int)pm.reg1, pm.add1, pm.WordCount, pm.RawValue);
        }
    }
}
