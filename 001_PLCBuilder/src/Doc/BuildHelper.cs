/*
 * Keeps one shared helper object that holds the PLC project being edited and the location it was
 * loaded from. LoadPLCFromFile and CreateNewPLC are the two places that replace that project, and
 * they always set the PLC and the current location together. The helper also creates the
 * document-form manager on first use and reopens a node's edit window through it. It sends text to
 * the output and error-message windows, and offers generic XML save and load helpers. All access
 * goes through Instance, because the constructor is private.
 */
using MotionController;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using PLCBuilder.Doc.Data;
using PLCBuilder.Doc.Modules;
using System.Runtime.CompilerServices;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// PLCBuilder的助手类，包含多种代码复用的方法
    /// </summary>
    
    public class BuildHelper
    {
        public readonly int clock_words;

        /// <summary>
        /// Set once, to 6, by the static constructor; being static readonly, it cannot be
        /// reassigned anywhere else after type initialisation.
        /// </summary>
        public static readonly int mac_id_len;

        /// <summary>
        /// 单例对象
        /// </summary>
        private static BuildHelper _instance;
        /// <summary>
        /// Backing field for the PLC property; only LoadPLCFromFile and CreateNewPLC assign it,
        /// each replacing the whole project object rather than editing it in place.
        /// </summary>
        private PLC _plc;

        /// <summary>
        /// PLC控制器对象
        /// </summary>
        public PLC PLC
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Hands out the live project object itself, so changes a caller makes through this
                // reference act on the project the helper holds.
                return _plc;
            }
        }

        /// <summary>
        /// PLC模块类
        /// </summary>
        public ModuleHouse _modules;

        public ModuleHouse Modules { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        //从Ini文件中读取的防拷贝OEM
        public static readonly int OEM_LEN;
        public static readonly string Export_Function;
        public static readonly string region_header;

        public static readonly string endregion;
        /// <summary>
        /// 导出和导出全局用户函数的用户函数说明文字
        /// </summary>
        public static readonly string Export_Global_Func;
        /// <summary>
        /// 系统使用的寄存器地址范围
        /// </summary>
        private UsedRegister _usedReg;

        public string table;

        /// <summary>
        /// 是否加密项目
        /// </summary>
        private bool _isEncryProject;

        /// <summary>
        /// Doc窗口管理
        /// </summary>
        private DocFormManager _docForms;

        /// <summary>
        /// 指令管理类
        /// </summary>
        private InstructFactory _insFactory;


        /// <summary>
        /// 系统指令注释
        /// </summary>
        private SysSoftElemComment _softElemComments;

        /// <summary>
        /// 最近打开项目列表
        /// </summary>
        private List<ProjectLocation> _recentProjects;

        /// <summary>
        /// 当前正在编辑的项目
        /// </summary>
        private ProjectLocation _curProject;

        /// <summary>
        /// 服务器信息列表
        /// </summary>
        private List<ServerData> _plcServers;
        private List<ServerData> _mqttServers;

        /// <summary>
        /// PLC内部指令定义帮助表
        /// </summary>
        private List<LadHelp> _ladHelps;
        /// <summary>
        /// The first read creates the single BuildHelper and stores it in _instance; every later
        /// read returns that same object. The private constructor means this getter is the only way
        /// to obtain one.
        /// </summary>
        public static BuildHelper Instance { [MethodImpl(MethodImplOptions.NoInlining)] get => _instance ?? (_instance = new BuildHelper()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstructHelp GetInstructHelp(string insName)
        {
            return null;
        }

        /// <summary>
        /// Runs once before the type is first used: it leaves _instance empty, so the singleton is
        /// built lazily by Instance, and fixes the two static lengths (mac_id_len becomes 6,
        /// OEM_LEN becomes 8).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static BuildHelper()
        {
            _instance = null;
            mac_id_len = 6;
            OEM_LEN = 8;
        }

        /// <summary>
        /// Private, so code outside the class cannot create a second helper and must use Instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BuildHelper()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<LadHelp> ReadLadHelpList()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCurLadHelp(ref List<LadHelp> helps)
        {
        }

        public List<LadHelp> LadHelps
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        public string OEM_CODE
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 指定的名称是否被使用
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsUsedName(BaseNode node, string name)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public byte[] GetOEM_CODEData()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string CreateRenameProject()
        {
            return null;
        }

        public bool ProjectIsEmpty { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetProjectFileSuffix()
        {
            return null;
        }

        public UsedRegister UsedReg { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        /// <summary>
        /// Plain flag with no side effects: setting it only stores the value, and nothing in the
        /// helper reacts to the change.
        /// </summary>
        public bool IsEncryProject
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reads the stored flag unchanged; it is false until something assigns it.
                return _isEncryProject;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _isEncryProject = value;
            }
        }

        public bool IsSupportCanopen { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public bool IsSupportEtherCat { [MethodImpl(MethodImplOptions.NoInlining)] get => true; }

        public PLCProp CurPlcProp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMaxParamData()
        {
            return true;
        }

        /// <summary>
        /// Loads a project file and, only if loading succeeds, makes it the current project.
        /// Returns false and leaves the previous project and location untouched when the file
        /// cannot be loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadPLCFromFile(string fileName)
        {
            // The three locals start empty and are filled through ref by the static
            // PLC.LoadFromFile. That call may return the optional CANopen and EtherCAT
            // configurations alongside the PLC.
            PLC plc = null;
            CanopenConfig.Doc.Canopen canopen = null;
            EtherCatConfig.Doc.EtherCat etherCat = null;
            // The early return happens before _plc or _curProject change, so a failed load never
            // leaves a half-replaced project behind.
            if (!PLC.LoadFromFile(fileName, ref plc, ref canopen, ref etherCat))
                return false;
            // A CANopen configuration read from the file is attached to the PLC's CANopen node.
            // The node is created first if the loaded PLC has none, so the configuration always
            // has a node to hang on.
            if (canopen != null)
            {
                if (plc.Canopen == null)
                    plc.Canopen = new CanopenNode();
                plc.Canopen.Canopen = canopen;
            }
            // Same pattern for EtherCAT: an EtherCatNode is created when absent, then the loaded
            // configuration becomes its EtherCatInstance. With no EtherCAT data in the file, the
            // PLC's own EtherCat value is left as loaded.
            if (etherCat != null)
            {
                if (plc.EtherCat == null)
                    plc.EtherCat = new EtherCatNode();
                plc.EtherCat.EtherCatInstance = etherCat;
            }
            // The new project is only published after both optional configurations are attached,
            // so readers of PLC never see it without them.
            _plc = plc;
            // Records where the project came from, with the project's own name and the file path.
            // For example, loading a file whose PLC is named "Line1" gives a location of ("Line1",
            // that path).
            _curProject = new ProjectLocation(plc.ProjectName, fileName);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Motion2Run(MotionDevice motion)
        {
            return true;
        }
        /// <summary>
        /// Replaces the current project with a fresh PLC for the given series and series ID. It
        /// always reports success; the previous project object is simply dropped from the helper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateNewPLC(string series, string seriesID)
        {
            _plc = new PLC(series, seriesID);
            // A new project has not been loaded from any file, so the current location is cleared.
            // Code reading CurProject must therefore handle null after this call.
            _curProject = null;
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReloadUI()
        {
            return true;
        }

        /// <summary>
        /// The manager is created on first access and reused afterwards, so every caller, including
        /// OpenDocForm, works with the same registry of open document windows.
        /// </summary>
        public DocFormManager DocForms { [MethodImpl(MethodImplOptions.NoInlining)] get => _docForms ?? (_docForms = new DocFormManager()); }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private MotionDevice CreateMotion()
        {
            return null;
        }

        public MotionDevice Motion { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckProjectOemCode(byte[] byOem)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RC4SaveString(string text, string fileName)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RC4ReadString(string fileName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetCustomIniPath()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLanguage(string language)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetMainIcoPath()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool LoadAllSeries2TreeView(TreeView treeView)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LoadAllSeriesLabels(ref List<string> labels)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LoadAllSeries(ref List<string> series)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LoadAllModelsByLabels(string label, ref List<PLCModel> models)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int LoadAllModelsBySeries(string series, ref List<PLCModel> models)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PLCModel FindPLCModelByValue(int modelValue)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PLCModel GetFirstPLCModel()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetSoftVersion()
        {
            return 0;
        }

        public InstructFmtTable InstructFmtTable { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public InstructFactory InstructsFactory { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public SysSoftElemComment SysSoftElemComments { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitRecentProjectList()
        {
        }

        /// <summary>
        /// 最近打开过的项目列表
        /// </summary>
        public List<ProjectLocation> RecentProjects { [MethodImpl(MethodImplOptions.NoInlining)] get => null; [MethodImpl(MethodImplOptions.NoInlining)] set => _ = 0; }

        /// <summary>
        /// 当前正在编辑的项目
        /// </summary>
        public ProjectLocation CurProject { [MethodImpl(MethodImplOptions.NoInlining)] get => _curProject; [MethodImpl(MethodImplOptions.NoInlining)] set => _curProject = value; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProjectLocation InsertRecentProject(string path)
        {
            return null;
        }

        public string RecentProjectPath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public string AppTempPath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string CreateTempDirectory()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getDemoPath()
        {
            return null;
        }

        public string DemoPath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string ReadDocumentRoot()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetDownloadKeyPath()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ReadRegisterDownCode()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteRegisterDownCode(string key)
        {
        }

        public string MxKeyPath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public static string AppDataFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public string LadHelpFilePath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void WriteAppDataLanguage(string language)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReadAppDataLanguage()
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadAppDataSerialParam(ref SerialParam param)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadAppDataNetParam(ref NetParam param)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteAppDataPortParam(CommuParam param)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadAppDataPortParam(ref CommuParam param)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string Data2String(byte[] data)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private byte[] String2Data(string s)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteAppDataNetParam(NetParam param)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteAppDataSerialParam(SerialParam param)
        {
            return true;
        }

        public string ApplicationPath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        public string SystemCommentPath { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        /// <summary>
        /// Writes obj as XML to path using a serializer built for the static type T, not the
        /// runtime type. An existing file at path is overwritten. Any error thrown while opening or
        /// serializing escapes to the caller, so true is returned only when writing finished.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool XmlSerialize<T>(T obj, string path)
        {
            // The using block disposes the writer even when serialization throws, releasing the
            // file handle.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(path))
            {
                new XmlSerializer(typeof(T)).Serialize(sw, obj);
            }
            return true;
        }

        /// <summary>
        /// Reads a T from the XML file at path. It gives default(T) when the file does not exist or
        /// when XmlSerializer reports bad content, which it wraps in InvalidOperationException. For
        /// reference types that default is null, so callers cannot tell a missing file from a
        /// malformed one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static T XmlDeserialize<T>(string path)
        {
            // The existence check avoids opening a missing file. It returns default directly, for
            // example null for a class type or 0 for int.
            if (!System.IO.File.Exists(path))
                return default;
            // Only InvalidOperationException is caught here. Other failures, such as an I/O or
            // access error while opening the reader, still propagate to the caller.
            try
            {
                using (System.IO.StreamReader sr = new System.IO.StreamReader(path))
                {
                    return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
                }
            }
            catch (System.InvalidOperationException)
            {
                // A file that exists but cannot be deserialised into T ends up here and yields the
                // same default value as a missing file.
                return default;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CreateDirectory(string dirPath)
        {
            return true;
        }

        /// <summary>
        /// 获取PLC服务器信息列表
        /// </summary>
        public List<ServerData> PLCServers { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        /// <summary>
        /// 获取Mqtt服务器信息列表
        /// </summary>
        public List<ServerData> MqttServers { [MethodImpl(MethodImplOptions.NoInlining)] get => null; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int FindServer(List<ServerData> servers, string ip, ushort port)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitServerDatas()
        {
        }

        /// <summary>
        /// 等待子线程结束
        /// </summary>
        /// <param name="worker"></param>
        /// <param name="sleep"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WaitBackWorker2End(BackgroundWorker worker, int sleep)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetRadioBtnChecked(GroupBox g, int value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetRadioBtnCheckedValue(GroupBox g, out int value)
        {
            value = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFormatValue(ushort value, MonitorFormat format)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetFormatValue(uint value, MonitorFormat format)
        {
            return null;
        }

        /// <summary>
        /// 清除输出
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearOutMessage()
        {
            // Delegates to the shared output window, clearing every message it currently shows.
            PLCBuilder.UI.OutputForm.Instance.ClearMessage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReportMotionMessage(string msg)
        {
            return true;
        }

        /// <summary>
        /// 输出内容到日志系统
        /// </summary>
        /// <param name="msgType"></param>
        /// <param name="msg"></param>
        /// <param name="erase"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OutputMessage(MessageType msgType, string msg, bool erase = false)
        {
            // Clearing has to come before writing; if the order were swapped, erase would wipe out
            // the message just added.
            if (erase)
                PLCBuilder.UI.OutputForm.Instance.ClearMessage();
            // The message is added with its type, so the output window can distinguish kinds of
            // message. Without erase, it is appended after the existing text.
            PLCBuilder.UI.OutputForm.Instance.OutputMessage(msgType, msg);
        }

        /// <summary>
        /// 清除调试错误记录
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearErrMessage()
        {
            // Empties the shared error-message window's list before a new set of errors is
            // reported.
            PLCBuilder.UI.ErrMessageForm.Instance.ClearErrMsg();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OutErrMessage(LadFunction lad, ErrMsg err, string msg)
        {
            // Passes the ladder function and the error record along with the text, so the error
            // window keeps each entry tied to the function where it arose.
            PLCBuilder.UI.ErrMessageForm.Instance.OutErrMsg(lad, err, msg);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult GuiMessageBox(string msg)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private DialogResult GuiMessageBox(string text, string caption, MessageBoxButtons buttons)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult MessageBox_Show(string msg)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult MessageBox_Show(string text, string caption, MessageBoxButtons buttons)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool WriteClock()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReadCurrentMinFWVersion(PLC plc, int hwVer)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string ParamDataFormat2String(ParamDataFormat fmt)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RegAddress2String(RegAddress reg)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ParamData2String(ParamData pm, ref string str)
        {
            return true;
        }

        /// <summary>
        /// 根据寄存器类型获取对应的索引值
        /// </summary>
        /// <param name="type"></param>
        /// <param name="jmpTGTNCN"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Regtype2Index(RegType type, bool jmpTGTNCN)
        {
            return 0;
        }

        /// <summary>
        /// 获取索引对应的寄存器类型
        /// </summary>
        /// <param name="index"></param>
        /// <param name="jmpTGTNCN"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegType Index2Regtype(int index, bool jmpTGTNCN)
        {
            return default;
        }

        /// <summary>
        /// 转换字符串到寄存器类型
        /// </summary>
        /// <param name="regname"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RegType String2Reg(string regname)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadPLCPropFromFile(string path, ref PLCProp plcProp)
        {
            return true;
        }

        /// <summary>
        /// PLC型号发生变化
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void PLCModelChanged()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReadPLCPropAndCheckVer(ref PLCProp plcProp, ref string msg)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsBackDoor(byte[] oemData)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckProjectPassword(byte[] headDatas, bool chkProject)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstParamType Param2Type(RegMapping regMaps, string srcParam, ref ParamData paramData)
        {
            return default;
        }

        /// <summary>
        /// 获取当前程序节点
        /// </summary>
        /// <param name="srcLadName"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScanNode GetCurScanNode(string srcLadName)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstParamType AnalyseParam(RegMapping regMaps, string outParam, bool isOutput, ref ParamData paramData)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLadInstParam(string strParam)
        {
            return true;
        }

        /// <summary>
        /// 解析数值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AnalyseNum(string name)
        {
            return 0;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float AnalyseFloat(string name)
        {
            return 0;
        }

        /// <summary>
        /// 解析Hex值
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AnalyseHex(string name)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryAnalyse(string name, out RegType regType, out int address)
        {
            regType = default;
            address = 0;
            return true;
        }

        /// <summary>
        /// 把编程上直接书写的地址转换为真正的寄存器类型和地址
        /// </summary>
        /// <param name="regMaps"></param>
        /// <param name="name"></param>
        /// <param name="regType"></param>
        /// <param name="address"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Analyse(RegMapping regMaps, string name, out RegType regType, out int address)
        {
            regType = default;
            address = 0;
            return true;
        }

        ///  根据RegType类型返回寄存器名称
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string RegString(RegType regType)
        {
            return null;
        }

        /// <summary>
        /// 转换监控到的值到Int类型
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ToInt(object obj, MonitorFormat format)
        {
            return 0;
        }

        /// <summary>
        /// 把值转换成BCD码值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Dec2BCD(int value)
        {
            return 0;
        }

        /// <summary>
        /// 把BCD码值转换成十进制值
        /// </summary>
        /// <param name="bcd"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BCD2Dec(int bcd)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int CalBitLength(RegType regType, int address, int count)
        {
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsSystemName(string name)
        {
            return true;
        }

        /// <summary>
        /// 深度复制
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone(object obj)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsChecked(int v, DownloadEnum fmt)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DownNodeByVersion CheckDownNode(PLCProp prop)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsMainScanNode(ScanNode node)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CheckCodePasswodIsOK(IPassword psNode)
        {
            return true;
        }

        /// <summary>
        /// 节点的编辑窗口：一个节点只有一个，已打开的直接返回，关闭了的由节点重新建立
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object OpenDocForm(object doc)
        {
            // Asks the manager for the window already registered for this document. The as-cast
            // gives null when nothing is registered or the stored object is not a Form.
            Form form = DocForms.GetProgramForm(doc) as Form;
            // A disposed form counts as missing, because a window the user has closed can still be
            // registered but can no longer be shown.
            if (form == null || form.IsDisposed)
            {
                // Drops the old registration first, so the document never keeps a stale entry next
                // to the new window.
                DocForms.CloseDocForm(doc);
                // Only nodes implementing IEditNode can build their own edit window. For any other
                // object the result stays null and nothing is registered.
                form = doc is IEditNode ? ((IEditNode)doc).GetEditForm() : null;
                // Registers the new window only when one was made, so the next call for the same
                // document finds it and returns it instead of building another.
                if (form != null)
                    DocForms.AddDocForm(doc, form);
            }
            // Returns the existing open window, the newly created one, or null when the document
            // cannot provide an edit form.
            return form;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool CloseDocForm(object doc)
        {
            return true;
        }

        /// <summary>
        /// 获取指令图片集合
        /// </summary>
        /// <param name="regMaps"></param>
        /// <param name="ins"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public InstructFormat GetInstructFormat(RegMapping regMaps, Instruct ins)
        {
            return default;
        }
    }
}
