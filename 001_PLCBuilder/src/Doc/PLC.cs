/*
 * Models one PLC project: it holds the program nodes (main scan, shared scan, scan modules,
 * interrupt sets, C functions), the bus configurations, memory settings, serial and Ethernet
 * parameters and monitor lists, with defaults built by init in both constructors. PrepareDownParam
 * stamps versions and ports and rebuilds the download memory before Save hands the object to
 * QSavePLCFile. LoadFromFile goes through QLoadProject, and Load then loads each function node
 * from a directory. CollectIOMaps rebuilds IOMap from the bus setup, the hardware IO list of the
 * PLCAPIFactory instance and the memory flags, while CollectUsedSoft fills an UsedRegister by
 * walking the same program nodes. ParamDatas writes PlcMemorys into a binary parameter block that
 * ReloadParamDatas reads back in the same field order, so the two must change together.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.InteropServices;
using PLCBuilder.Doc.Oscillo;
using PLCBuilder.Doc.Data;
using PLCBuilder.Doc.Modules;
using MessageShow;
using System.Windows.Forms;
using MotionController;
using PLCBuilder.Head;
using PLCBuilder.CompileCode;
using System.Text;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// PLC主体，与一个PLC文件(.pbp)一一对应
    /// </summary>
    [Serializable]
    public class PLC
    {
        /// <summary>
        /// 带PLC的软件版本
        /// </summary>
        public const int SoftVersion = 275;
        /// <summary>
        /// 测试版标记
        /// </summary>
        public const string Beta = "";

        /// <summary>
        /// 软件发行日期
        /// </summary>
        public const string PUB_DateTime = "2026 - 10 - 13";

        /// <summary>
        /// Starts at SoftVersion and may be overwritten through the setter when a project is read
        /// in. PrepareDownParam sets it back to SoftVersion, so a project saved through Save is
        /// stamped with the running software's number before QSavePLCFile runs.
        /// </summary>
        private int _fileVersion = SoftVersion;

        public int FileVersion
        {
            get
            {
                return _fileVersion;
            }
            set
            {
                _fileVersion = value;
            }
        }
        /// <summary>
        /// Returns the constant SoftVersion, not the FileVersion field, so the two differ while a
        /// loaded project still carries an older number.
        /// </summary>
        public int GetCurFileVersion()
        {
            return SoftVersion;
        }
        /// <summary>
        /// Stays 0 after construction and becomes SoftVersion only through PrepareDownParam or an
        /// explicit set.
        /// </summary>
        private int _curSoftVersion = 0;
        public int CurSoftVersion
        {
            get
            {
                return _curSoftVersion;
            }
            set
            {
                _curSoftVersion = value;
            }
        }

        /// <summary>
        /// Like GetCurFileVersion, this returns the constant rather than the CurSoftVersion field.
        /// </summary>
        public int GetCurSoftVersion()
        {
            return SoftVersion;
        }
        /// <summary>
        /// 固件版本
        /// </summary>
        public const ushort fw_version = 1; //0 代表2市场的，1代表 1市场的
        /// <summary>
        /// 老后缀
        /// </summary>
        public const string Suffix_old = "pbp";
        /// <summary>
        /// 新的PLC工程的后缀格式
        /// </summary>
        public const string Suffix = "mx";

        private PLCModel _model;
        /// <summary>
        /// XmlIgnore keeps the model out of XML output. The getter falls back to the first entry of
        /// PLCModel.Models whenever no model is set, so a project read back without a model still
        /// gets one on first access.
        /// </summary>
        [XmlIgnore]
        internal PLCModel Model
        {
            get
            {
                if (_model == null)
                {
                    //编译完会一定有PLCModel,直接获取第一个
                    _model = PLCModel.Models[0];
                }
                return _model;
            }
            set
            {
                _model = value;
            }
        }

        /// <summary>
        /// Both constructors run init first, so the collections and parameter objects exist before
        /// any setter or deserializer assigns to them.
        /// </summary>
        public PLC()
        {
            init();
        }

        /// <summary>
        /// Runs init, then replaces the series and series ID that init took from PLCSeries with the
        /// given values; ModelID keeps PLCSeries.CurModelID.
        /// </summary>
        public PLC(string series, string seriesID)
        {
            init();
            _series = series;
            _seriesID = seriesID;
        }

        private void init()
        {
            // Index 0 is read directly, so PLCModel.Models must hold at least one entry before any
            // PLC is constructed.
            _model = PLCModel.Models[0];//软件仅有一个型号的，自动设置好
            // The chained assignment stores one array in both fields, so OemCode and Passrowd
            // start as the same object. Changing a byte through one shows through the other until
            // a setter replaces either reference.
            _oemCode = _passrowd = new byte[16] { 255, 255, 255, 255, 255, 255, 255, 
                                         255, 255, 255, 255, 255, 255, 255, 255, 255};
            // Series, series ID and model ID are copied from the global PLCSeries selection at
            // construction time, so a PLC built earlier keeps the values that were current then.
            _series = PLCSeries.CurSeries;
            _seriesID = PLCSeries.CurSeriesID;
            _modelID = PLCSeries.CurModelID;
            _projectName = "";
            _isCheckDownload = false;
            _isShowComments = false;
            _isShowFullComment = false;
            _mainFunction = null;
            _subScanFunc = new ScanNodeSet();
            _scanModuleFuncs = new List<ScanModule>();
            // The CANopen and EtherCAT masters, the main function and the CANopen interrupt
            // program start null. CollectIOMaps, FindCurContent, CollectUsedSoft and
            // GetAllFuncNodes test these for null before use.
            _canopen = null;
            _etherCat = null;
            _localBus = new LocalBus();
            _extInterPrograms = new ExtInterNodeSet();
            _timeInterPrograms = new TimeInterNodeSet();
            _highInterPrograms = new HighCountNodeSet();
            _canopenInterProgram = null;
            _dataTrackers = new List<DataTracker>();
            _comCFuncProgram = new CodeFuncNode();
            _cFuncPrograms = new CodeFuncNodeSet();
            _variables = new VariableSet();
            _varSets = new List<VariableSet>();
            _reportModify = new ReportModifyNode();
            _alarm = new AlarmNode();
            _softComments = new SoftComments();
            _plcMemorys = new PLCMemorySet();
            // The true argument makes PLCParam fill its SoftElems list for the series selected in
            // PLCSeries.
            _param = new PLCParam(true);
            _posParams = new InnerPosParam(MonitorParam.MsgMode.Position);
            _posParams2 = new InnerPosParam(MonitorParam.MsgMode.SecondPosition);
            _portParams = new PLCSerialParam[] { new PLCSerialParam(), new PLCSerialParam() };
            _ethParam = new EthParam();
            _downloadFormat = 0;
            _monitorParams = new List<MonitorParam>();
            _monitorParams1 = new List<MonitorParam>();
            _monitorParams2 = new List<MonitorParam>();
            _monitorParams3 = new List<MonitorParam>();
            // Both ports start at the controller defaults, and PrepareDownParam restores the
            // matching default whenever a port has been set to 0.
            _plcServerPort = MotionController.Information.Variable.SRV_DEFAULT_PORT; //PLC通信端口号
            _mqttServerPort = MotionController.Information.Variable.MQTT_DEFAULT_PORT;//MQTT服务器端口号
            
            _ioMap = new IOMaps();


            // Puts the common C function first in CFuncPrograms. Load relies on this slot when it
            // points ComCFuncProgram back at Programs[0] after a project is read.
            CFuncPrograms.Add(ComCFuncProgram);
        }

        private byte[] _oemCode;
        /// <summary>
        /// 机器OEM代码，由系列运动库文件找到对应的OemCode
        /// </summary>
        public byte[] OemCode
        {
            get
            {
                return _oemCode;
            }
            set
            {
                _oemCode = value;
            }
        }

        /// <summary>
        /// PLC固件缺失或不支持,就命名为OL100
        /// </summary>
        private string _series;

        /// <summary>
        /// 获取或设定系列
        /// </summary>
        public string Series
        {
            get { return _series; }
            set { _series = value; }
        }

        private string _seriesID;

        /// <summary>
        /// 获取或设定系列。
        /// </summary>
        public string SeriesID
        {
            get { return _seriesID; }
            set { _seriesID = value; }
        }

        private string _modelID;
        /// <summary>
        /// 获取或设定型号。
        /// </summary>
        public string ModelID
        {
            get { return _modelID; }
            set { _modelID = value; }
        }

        public string GetSeries()
        {
            return _series;
        }

        private string _projectName;
        /// <summary>
        /// 工程名
        /// </summary>
        public string ProjectName
        {
            get
            {
                return _projectName;
            }
            set
            {
                _projectName = value;
            }
        }

        /// <summary>
        /// 编译生成的数据区大小（不存入工程文件）
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int ModGenerateDataSize { get; set; }

        /// <summary>
        /// 下载后是否对上载的数据进行校验
        /// </summary>
        private bool _isCheckDownload;

        /// <summary>
        /// 下载后是否对上载的数据进行校验
        /// </summary>
        public bool IsCheckDownload
        {
            get { return _isCheckDownload; }
            set { _isCheckDownload = value; }
        }

        /// <summary>
        /// 缓存密码信息，用于保存于文件
        /// </summary>
        private byte[] _passrowd;

        /// <summary>
        /// 访问PLC编程口需要的密码
        /// </summary>
        public byte[] Passrowd
        {
            get { return _passrowd; }
            set { _passrowd = value; }
        }

        private bool _isShowComments;
        /// <summary>
        /// 编辑器是否显示备注
        /// </summary>
        public bool IsShowComments
        {
            get { return _isShowComments; }
            set { _isShowComments = value; }
        }

        private bool _isShowFullComment;
        /// <summary>
        /// 是否显示完成注释
        /// </summary>
        public bool IsShowFullComments
        {
            get { return _isShowFullComment; }
            set { _isShowFullComment = value; }
        }

        private ScanNode _mainFunction;
        /// <summary>
        /// 固定扫描程序
        /// </summary>
        public ScanNode MainFunction
        {
            get
            {
                return _mainFunction;
            }
            set
            {
                _mainFunction = value;
            }
        }

        /// <summary>
        /// 共享扫描程序
        /// </summary>
        private ScanNodeSet _subScanFunc;
        public ScanNodeSet SubScanFunc
        {
            get
            {
                return _subScanFunc;
            }
            set
            {
                _subScanFunc = value;
            }
        }

        /// <summary>
        /// 共享扫描程序
        /// </summary>
        private List<ScanModule> _scanModuleFuncs;
        public List<ScanModule> ScanModuleFuncs
        {
            get
            {
                return _scanModuleFuncs;
            }
            set
            {
                _scanModuleFuncs = value;
            }
        }

        /// <summary>
        /// 寄存器映射（名称及其数据类型），随工程保存
        /// </summary>
        private RegMapping _regMaps = new RegMapping();
        /// <summary>
        /// The backing field is created by its initializer, not by init; a null assigned through
        /// this setter is stored as given.
        /// </summary>
        public RegMapping RegMaps
        {
            get
            {
                return _regMaps;
            }
            set
            {
                _regMaps = value;
            }
        }

        /// <summary>
        /// Canopen主站
        /// </summary>
        private CanopenNode _canopen;        
        /// <summary>
        /// Canopen主站
        /// </summary>
        public CanopenNode Canopen
        {
            get
            {
                return _canopen;
            }
            set
            {
                _canopen = value;
            }
        }

        /// <summary>
        /// EtherCAT主站
        /// </summary>
        private EtherCatNode _etherCat;
        /// <summary>
        /// EtherCAT主站
        /// </summary>
        public EtherCatNode EtherCat
        {
            get
            {
                return _etherCat;
            }
            set
            {
                _etherCat = value;
            }
        }

        /// <summary>
        /// 本地总线
        /// </summary>
        private LocalBus _localBus;
        /// <summary>
        /// 本地总线
        /// </summary>
        public LocalBus LocalBus
        {
            get
            {
                return _localBus;
            }
            set
            {
                _localBus = value;
            }
        }

        /// <summary>
        /// 外部中断程序
        /// </summary>
        private ExtInterNodeSet _extInterPrograms;
        /// <summary>
        /// 外部中断程序
        /// </summary>
        public ExtInterNodeSet ExtInterPrograms
        {
            get
            {
                return _extInterPrograms;
            }
            set
            {
                _extInterPrograms = value;
            }
        }

        /// <summary>
        /// 时间计数中断程序
        /// </summary>
        private TimeInterNodeSet _timeInterPrograms;
        /// <summary>
        /// 时间计数中断程序
        /// </summary>
        public TimeInterNodeSet TimeInterPrograms
        {
            get
            {
                return _timeInterPrograms;
            }
            set
            {
                _timeInterPrograms = value;
            }
        }

        /// <summary>
        /// 高速计数中断程序
        /// </summary>
        private HighCountNodeSet _highInterPrograms;
        /// <summary>
        /// 高速计数中断程序
        /// </summary>
        public HighCountNodeSet HighInterPrograms
        {
            get { return _highInterPrograms; }
            set
            {
                _highInterPrograms = value;
            }
        }

        /// <summary>
        /// CANopen通信中断程序
        /// </summary>
        private CanopenInterNode _canopenInterProgram;
        /// <summary>
        /// CANopen通信中断程序
        /// </summary>
        public CanopenInterNode CanopenInterProgram
        {
            get
            {
                return _canopenInterProgram;
            }
            set
            {
                _canopenInterProgram = value;
            }
        }

        /// <summary>
        /// Not set in init, so this stays null until assigned. FindCurContent and CollectUsedSoft
        /// visit it when present, but it is not part of GetAllFuncNodes or GetNodePath.
        /// </summary>
        private EtherCatInterNode _etherCatInterprogram;
        public EtherCatInterNode EtherCatInterProgram
        { 
            get 
            {
                return _etherCatInterprogram;
            }
            set
            {
                _etherCatInterprogram = value;
            }
        }


        /// <summary>
        /// 波形追踪器
        /// </summary>
        private List<DataTracker> _dataTrackers;

        /// <summary>
        /// 波形追踪器
        /// </summary>
        public List<DataTracker> DataTrackers
        {
            get
            {
                return _dataTrackers;
            }
            set
            {
                _dataTrackers = value;
            }
        }

        /// <summary>
        /// After init this object is also Programs[0] of CFuncPrograms, and Load re-points it at
        /// that entry, so both names refer to one node.
        /// </summary>
        private CodeFuncNode _comCFuncProgram;
        /// <summary>
        /// C函数程序
        /// </summary>
        public CodeFuncNode ComCFuncProgram
        {
            get { return _comCFuncProgram; }
            set { _comCFuncProgram = value; }
        }

        private CodeFuncNodeSet _cFuncPrograms;
        /// <summary>
        /// 自定义C函数程序
        /// </summary>
        public CodeFuncNodeSet CFuncPrograms
        {
            get
            {
                return _cFuncPrograms;
            }
            set
            {
                _cFuncPrograms = value;
            }
        }

        private VariableSet _variables;
        /// <summary>
        /// 变量组
        /// </summary>
        public VariableSet Variables
        {
            get { return _variables; }
            set { _variables = value; }
        }

        private List<VariableSet> _varSets;
        public List<VariableSet> VarSets
        {
            get { return _varSets; }
            set { _varSets = value; }
        }

        /// <summary>
        /// Both the field initializer and init set the default. A value of 0 written through the
        /// setter stays until PrepareDownParam swaps it for SRV_DEFAULT_PORT.
        /// </summary>
        private int _plcServerPort = MotionController.Information.Variable.SRV_DEFAULT_PORT;
        /// <summary>
        /// PLC服务器端口号，0代表默认，还需要递增处理
        /// </summary>
        public int PLCServer
        {
            get
            {
                return _plcServerPort;
            }
            set
            {
                _plcServerPort = value;
            }
        }
        /// <summary>
        /// Same rule as the PLC server port: 0 is replaced by MQTT_DEFAULT_PORT in
        /// PrepareDownParam.
        /// </summary>
        private int _mqttServerPort = MotionController.Information.Variable.MQTT_DEFAULT_PORT;
        /// <summary>
        /// MQTT服务器端口号，0代表默认，还需要递增处理
        /// </summary>
        public int MqttServer
        {
            get
            {
                return _mqttServerPort;
            }
            set
            {
                _mqttServerPort = value;
            }
        }



        /// <summary>
        /// ReportModify and Alarm carry XmlIgnore, so the XML serializer leaves them out.
        /// GenerateReportAlarmData reads both, and ParamDatas reads Alarm when it builds the alarm
        /// output bits.
        /// </summary>
        private ReportModifyNode _reportModify;
        /// <summary>
        /// 变量变化请求子程序
        /// </summary>
        [XmlIgnore]
        public ReportModifyNode ReportModify
        {
            get
            {
                return _reportModify;
            }
            set
            {
                _reportModify = value;
            }
        }

        private AlarmNode _alarm;
        /// <summary>
        /// 告警监控文件
        /// </summary>
        [XmlIgnore]
        public AlarmNode Alarm
        {
            get
            {
                return _alarm;
            }
            set
            {
                _alarm = value;
            }
        }

        private SoftComments _softComments;
        /// <summary>
        /// 备注集合
        /// </summary>
        public SoftComments SoftComments
        {
            get
            {
                return _softComments;
            }
            set
            {
                _softComments = value;
            }
        }

        private PLCMemorySet _plcMemorys;
        /// <summary>
        /// PLC内存集合
        /// </summary>
        public PLCMemorySet PlcMemorys
        {
            get
            {
                return _plcMemorys;
            }
            set
            {
                _plcMemorys = value;
            }
        }

        private PLCParam _param;
        /// <summary>
        /// PLC FLASH参数
        /// </summary>
        public PLCParam Param
        {
            get
            {
                return _param;
            }
            set
            {
                _param = value;
            }
        }

        private InnerPosParam _posParams;
        /// <summary>
        /// 下载杂参数,脉冲
        /// </summary>
        public InnerPosParam PosParams
        {
            get
            {
                return _posParams;
            }
            set
            {
                _posParams = value;
            }
        }

        private InnerPosParam _posParams2;
        /// <summary>
        /// 下载杂参数,脉冲
        /// </summary>
        public InnerPosParam PosParams2
        {
            get
            {
                return _posParams2;
            }
            set
            {
                _posParams2 = value;
            }
        }

        /// <summary>
        /// Replaced by a two-element array in init; Port1Param and Port2Param read and write its
        /// slots 0 and 1.
        /// </summary>
        private PLCSerialParam[] _portParams = null;
        /// <summary>
        /// 串口1的参数
        /// </summary>
        public PLCSerialParam Port1Param
        {
            get
            {
                return _portParams[0];
            }
            set
            {
                _portParams[0] = value;
            }
        }

        public PLCSerialParam Port2Param
        {
            get
            {
                return _portParams[1];
            }
            set
            {
                _portParams[1] = value;
            }
        }

        private EthParam _ethParam;
        /// <summary>
        /// 设置以太网参数
        /// </summary>
        public EthParam EthParam
        {
            get
            {
                return _ethParam;
            }
            set
            {
                _ethParam = value;
            }
        }

        private int _downloadFormat;
        public int DownloadFormat
        {
            get
            {
                return _downloadFormat;
            }
            set
            {
                _downloadFormat = value;
            }
        }


        private List<MonitorParam> _monitorParams;
        /// <summary>
        /// 监视列表
        /// </summary>
        public List<MonitorParam> MonitorParams
        {
            get
            {
                return _monitorParams;
            }
            set
            {
                _monitorParams = value;
            }
        }

        private List<MonitorParam> _monitorParams1;
        public List<MonitorParam> MonitorParams1
        {
            get
            {
                return _monitorParams1;
            }
            set
            {
                _monitorParams1 = value;
            }
        }

        private List<MonitorParam> _monitorParams2;
        public List<MonitorParam> MonitorParams2
        {
            get
            {
                return _monitorParams2;
            }
            set
            {
                _monitorParams2 = value;
            }
        }

        private List<MonitorParam> _monitorParams3;
        public List<MonitorParam> MonitorParams3
        {
            get
            {
                return _monitorParams3;
            }
            set
            {
                _monitorParams3 = value;
            }
        }
        
        /// <summary>
        /// 根据脉冲还是编码器返回监视列表。
        /// </summary>
        /// <param name="i">0 表示脉冲</param>
        public List<MonitorParam> GetMonitorParam(int i)
        {
            if (i == 0)
                return _monitorParams;
            else
                return _monitorParams1;
        }

        private IOMaps _ioMap;
        public IOMaps IOMap
        {
            get
            {
                return _ioMap;
            }
            set
            {
                _ioMap = value;
            }
        }

        /// <summary>
        /// CollectIOMaps reads this array at DEF_RES_STACK_OFFSET_3II + i, and a zero in the slot
        /// (or, for LONG inputs, in the next slot too) drops that high-speed count input.
        /// </summary>
        private int[] _resParams;

        /// <summary>
        /// Builds an IO of type Y for RegType.Y and of type X for any other type, and marks it
        /// scan-mode only when a CANopen master exists and StationController accepts the index. For
        /// Y the test runs only when idx and idx + 1 lie in different 16-bit words, which happens
        /// only at bitIndex 15. For example, idx 15 gives words 0 and 1 and checks stations 15 and
        /// 16, while idx 3 gives word 0 twice and leaves the flag false. The IO is returned whether
        /// or not it was marked.
        /// </summary>
        private IO CreateScanModeIO(RegType type, int idx)
        {
            IO io = new IO(type == RegType.Y ? IOType.Y : IOType.X, (uint)idx);


            int bitIndex = idx % 16;

            switch (type)
            {
                case RegType.X:
                    if (Canopen != null)
                    {
                        if (Canopen.StationController(idx))
                        {
                            io._scanModeIO = true;
                        }
                    }
                    break;
                case RegType.Y:
                    if (Canopen != null)
                    {
                        uint wordindex1 = (uint)idx / 16;
                        uint wordindex2 = (uint)(idx + 1) / 16;
                        if (!(wordindex1 == wordindex2 && bitIndex != 15))
                        {
                            if (Canopen.StationController(idx) ||
                                Canopen.StationController(idx + 1))
                            {
                                io._scanModeIO = true;
                            }
                        }

                    }
                    break;
            }
            return io;
        }
 
        /// <summary>
        /// 收集IO映射表
        /// </summary>
        public IOMaps CollectIOMaps()
        {
            // IOMap is replaced on every call, so IOs collected by an earlier call are dropped and
            // the result reflects only the current configuration.
            IOMap = new IOMaps();

            // A CANopen master with no controllers is removed from the project itself, not just
            // skipped here, so Canopen reads null after this call.
            if (Canopen != null)
            {
                if (Canopen.Controllers == null || Canopen.Controllers.Count == 0)
                {
                    Canopen = null; //上位机编辑过程发现，canopen会被更改，所以加个临时修复下
                }
            }

            //高速计数IO
            if (MotionController.PLCAPI.PLCAPIFactory.Instance() != null)
            {
                // High-speed count IOs are built only when the API reports such inputs and at
                // least one high-count interrupt program exists.
                if (MotionController.PLCAPI.PLCAPIFactory.Instance().HighCountIO > 0 && HighInterPrograms.Programs.Count > 0)
                {
                    for (int i = 0; i < MotionController.PLCAPI.PLCAPIFactory.Instance().HighCountIO; i++)
                    {
                        IO io = new IO();
                        uint data = 0;
                        io._hspSelect = true;
                        io._idxType = IOType.X;
                        io._dataType = ParamType.UINT;

                        // The first 32 inputs are numbered from HighCountIOStart on, and each
                        // turns LONG when IsHighCount32 accepts its number. Inputs 32 to 39 take
                        // the fixed numbers listed in the switch, and any later index leaves data
                        // at 0.
                        if (i < 32)
                        {
                            data = (uint)(MotionController.PLCAPI.PLCAPIFactory.Instance().HighCountIOStart + i);
                            if (MotionDllSymbol.Instance().IsHighCount32(data))
                            {
                                io._dataType = ParamType.LONG;
                            }
                        }
                        else//高速计数 0~7 
                        {
                            switch (i)
                            {
                                case 32:
                                    data = 52;
                                    break;
                                case 33:
                                    data = 53;
                                    break;
                                case 34:
                                    data = 54;
                                    break;
                                case 35:
                                    data = 55;
                                    break;
                                case 36:
                                    data = 61;
                                    break;
                                case 37:
                                    data = 62;
                                    break;
                                case 38:
                                    data = 63;
                                    break;
                                case 39:
                                    data = 64;
                                    break;
                            }

                        }

                        // A LONG input needs its own _resParams slot and the next one both
                        // nonzero, and for i below 32 also data + 1 below 256: data 255 gives 256
                        // and is skipped, while 254 passes. Any other input needs one nonzero slot
                        // and data below 256. A skipped input adds nothing to the map.
                        if (io._dataType == ParamType.LONG)
                        {
                            if ((_resParams[CodeSystemParcel.DEF_RES_STACK_OFFSET_3II + i] == 0) ||
                                (_resParams[CodeSystemParcel.DEF_RES_STACK_OFFSET_3II + i + 1] == 0))
                                continue;

                            if ((data + (i >= 32 ? 0 : 1)) >= 256)
                                continue;
                        }
                        else
                        {
                            if (_resParams[CodeSystemParcel.DEF_RES_STACK_OFFSET_3II + i] == 0)
                                continue;

                            if ((data + (i >= 32 ? 0 : 0)) >= 256)
                                continue;
                        }
                        io._num = data;
                        IOMap._ios.Add(io);
                    }
                }
            }
            // Each of the three emergency inputs is added only when CreateScanModeIO marked it,
            // which needs a CANopen master whose StationController accepts that HWCtrlBlk number.
            IO ioObj = CreateScanModeIO(RegType.X, (int)MotionController.PLCAPI.HWCtrlBlk.ECAT_SOFT_EMG);
            if (ioObj._scanModeIO)
            {
                IOMap._ios.Add(ioObj);
            }
            ioObj = CreateScanModeIO(RegType.X, (int)MotionController.PLCAPI.HWCtrlBlk.CAN_SCAN_EMG);
            if (ioObj._scanModeIO)
            {
                IOMap._ios.Add(ioObj);
            }
            ioObj = CreateScanModeIO(RegType.X, (int)MotionController.PLCAPI.HWCtrlBlk.CAN_SOFT_EMG);
            if (ioObj._scanModeIO)
            {
                IOMap._ios.Add(ioObj);
            }


            // Inputs or outputs 0 to 15 flagged for the A register are added as plain IOs, and a
            // point is skipped when IOMap.ExistIO reports it, for example one added in the
            // high-count step.
            switch (this.PlcMemorys.A_RegType)
            {
                case (int)RegType.X:
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.A_X(i))
                        {
                            if (!IOMap.ExistIO(new IO(IOType.X, (uint)i)))
                                IOMap._ios.Add(new IO(IOType.X, (uint)i));
                        }
                    }
                    break;
                case (int)RegType.Y:
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.A_Y(i))
                        {
                            if (!IOMap.ExistIO(new IO(IOType.Y, (uint)i)))
                                IOMap._ios.Add(new IO(IOType.Y, (uint)i));
                        }
                    }
                    break;

            }

            // With an enabled CANopen master, each of bits 12 to 15 of object 0x6060 sub-index 0
            // that IsUse reports adds the matching axis-control output. That output is added
            // whether or not CreateScanModeIO marked it.
            if ((Canopen != null) && (Canopen.Enable))
            {
                //6060bit12 6060bit14 6060bit15
                if (Canopen.IsUse(0x6060, 0x0, 12))
                    IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)AxisOperator.IOCtrl1));

                if (Canopen.IsUse(0x6060, 0x0, 13))
                    IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)AxisOperator.IOCtrl2));

                if (Canopen.IsUse(0x6060, 0x0, 14))
                    IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)AxisOperator.TouchProbe1Ctrl));

                if (Canopen.IsUse(0x6060, 0x0, 15))
                    IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)AxisOperator.TouchProbe2Ctrl));
            }


            ///////////////////////////////////////
            MotionController.PLCAPI.PLCAPI apis = MotionController.PLCAPI.PLCAPIFactory.Instance();

            // A hardware IO of logic type X_IMMEGATE or X_SOFT_SCANMODE is added directly when
            // there is no CANopen master, and otherwise only when StationController accepts its
            // number. Other logic types add nothing.
            foreach (MotionController.HWIO hw in apis._hwios)
            {
                switch (hw.LogicType)
                {
                    case MotionController.HWLogicType.X_IMMEGATE:
                    case MotionController.HWLogicType.X_SOFT_SCANMODE:
                        {
                            if (Canopen != null)
                            {
                                if (Canopen.StationController((int)hw.Num))
                                {
                                    IOMap._ios.Add(CreateScanModeIO(RegType.X, (int)hw.Num));
                                }
                            }
                            else
                            {
                                IOMap._ios.Add(CreateScanModeIO(RegType.X, (int)hw.Num));
                            }
                            break;
                        }
                    case MotionController.HWLogicType.Y_IMMEGATE:
                    case MotionController.HWLogicType.Y_SOFT_SCANMODE:
                        {
                            // Under CANopen, an output number inside a 16-bit word is added
                            // without a station check. Only bit 15, whose successor starts the
                            // next word, needs StationController to accept it or the next number.
                            // For example, Num 7 is added at once, and Num 31 is added only if
                            // station 31 or 32 passes.
                            if (Canopen != null)
                            {
                                int wordindex1 = (int)(hw.Num / (uint)16);
                                int wordindex2 = (int)((hw.Num + 1) / (uint)16);
                                if (!(wordindex1 == wordindex2 && hw.Num % 16 != 15))
                                {
                                    if (Canopen.StationController((int)hw.Num) ||
                                        Canopen.StationController((int)hw.Num + 1))
                                    {
                                        IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)hw.Num));
                                    }
                                }
                                else
                                {
                                    IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)hw.Num));
                                }

                            }
                            else
                            {
                                IOMap._ios.Add(CreateScanModeIO(RegType.Y, (int)hw.Num));
                            }
                            break;
                        }
                }
            }

            //如果画到梯形图的内部X Y 强制停止和简易模式，有可能没有在ios中，需要额外添加
            switch (this.PlcMemorys.G_RegType)
            {
                case (int)RegType.X:
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.G_X(i))
                        {
                            if (!IOMap.ExistIO(new IO(IOType.X, (uint)i)))
                                IOMap._ios.Add(new IO(IOType.X, (uint)i));
                        }
                    }
                    break;
                case (int)RegType.Y:
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.G_Y(i))
                        {
                            if (!IOMap.ExistIO(new IO(IOType.Y, (uint)i)))
                                IOMap._ios.Add(new IO(IOType.Y, (uint)i));
                        }
                    }
                    break;
            }

            //////
            if (this._scanModuleFuncs.Count > 0)
            {
                UInt32 wordNum = 0;
                foreach (ScanModule item in this._scanModuleFuncs)
                {
                    IOMaps m = item.GetIOMaps;
                    foreach (IO io in m._ios)
                    {
                        if ((io.ScanModuleIndex > 1) && (io.ScanModuleIndex - _scanModuleFuncs.Count - 1 >= 0))
                        {
                            wordNum = (UInt32)this.GetModuleExtraStartIndex(io.ScanModuleIndex - _scanModuleFuncs.Count - 1) - 4;
                            IOMap.AddModuleIO(io, (int)wordNum);
                        }
                    }
                }
            }

            // The first pass appends the IOs of each configured module. The second pass assigns
            // addresses from _modulesStartIndex[index], where index counts configured modules
            // only, so with modules configured, unconfigured, configured, the third module uses
            // index 1.
            if ((LocalBus != null) && (LocalBus.ModuleCount > 0))
            {
                int index = 0;
                foreach (Module item in LocalBus.Modules)
                {
                    if (!item.IsNoConfigModule)
                    {
                        IOMap._ios.AddRange(item.GetIOMaps._ios);
                        index++;
                    }
                }
                index = 0;
                UInt32 wordNum = 0;
                foreach (Module item in LocalBus.Modules)
                {
                    if (!item.IsNoConfigModule)
                    {
                        foreach (IO io in item.GetIOMaps._ios)
                            IOMap.AddModuleIO(io, MotionController.PLCAPI.PLCAPIFactory.Instance()._modulesStartIndex[index]);
                        index++;
                    }
                    else
                    {
                        // An unconfigured module is addressed from the start index of the API page
                        // equal to its PageIndex, and the IOs placed are taken from
                        // LocalBus.Modules[item.PageIndex].
                        wordNum = (UInt32)GetModuleStartIndex(item.PageIndex);
                        foreach (IO io in LocalBus.Modules[item.PageIndex].GetIOMaps._ios)
                        {
                            IOMap.AddModuleIO(io, (int)wordNum);
                        }
                    }
                }
            }

            // Nodes without ConfigFlag are skipped in both passes, so index walks configured nodes
            // only and the nth configured node takes _canopenStartIndex[n].
            if ((Canopen != null) && (Canopen.Enable))
            {
                ArrayList cores = Canopen.GetNodes();

                foreach (Node itm in cores)
                {
                    if (!itm.ConfigFlag)
                        continue;

                    IOMaps maps = itm.GetIOMaps;
                    IOMap._ios.AddRange(maps._ios);
                }
                int index = 0;
                foreach (Node itm in cores)
                {
                    if (!itm.ConfigFlag)
                        continue;

                    IOMaps maps = itm.GetIOMaps;

                    foreach (IO io in maps._ios)
                        IOMap.AddCANIO(io, MotionController.PLCAPI.PLCAPIFactory.Instance()._canopenStartIndex[index]);
                    index++;
                }
            }

            // EtherCAT node IOs are appended as they are, with no AddCANIO or AddModuleIO address
            // step.
            if ((EtherCat != null) && (EtherCat.Enable))
            {
                ArrayList cores = EtherCat.GetNodes();

                foreach (Node itm in cores)
                {
                    if (!itm.ConfigFlag)
                        continue;

                    IOMaps maps = itm.GetIOMaps;
                    IOMap._ios.AddRange(maps._ios);
                }
            }

            return IOMap;
        }
        
        /// <summary>
        /// Written only through the IsModifiedFlag setter and read only through IsChanged, because
        /// the property has no getter.
        /// </summary>
        private bool _isModify;

        /// <summary>
        /// 获取或设置是否已经修改为True，否则为False
        /// </summary>
        public bool IsModifiedFlag
        {
            set
            {
                _isModify = value;
            }
        }

        /// <summary>
        /// Walks PLCAPIList keeping a running total of each API's extra, X and Y module address
        /// counts, and returns the _modulesExtraStartIndex of the first API where that total equals
        /// page exactly. For example, totals of 3 and then 7 make page 7 return the second API's
        /// value, while page 5 matches nothing and yields 0, as does a null list.
        /// </summary>
        private int GetModuleExtraStartIndex(int page)
        {
            if (MotionController.PLCAPI.PLCAPIFactory.PLCAPIList == null)
                return 0;

            int num = 0;
            foreach (MotionController.PLCAPI.PLCAPI item in MotionController.PLCAPI.PLCAPIFactory.PLCAPIList)
            {
                num += item._modulesExtraAddr.Length;
                num += item._modulesXAddr.Length;
                num += item._modulesYAddr.Length;

                if (num == page)
                {
                    return (int)item._modulesExtraStartIndex;
                }

            }
            return 0;
        }

        /// <summary>
        /// Returns _modulesStartIndex[page] of the first API whose _page equals page, so page is
        /// also the index into that API's array. A null list or no matching API yields 0.
        /// </summary>
        private int GetModuleStartIndex(int page)
        {

            if (MotionController.PLCAPI.PLCAPIFactory.PLCAPIList == null)
                return 0;

            foreach (MotionController.PLCAPI.PLCAPI item in MotionController.PLCAPI.PLCAPIFactory.PLCAPIList)
            {
                if (item._page == page)
                    return item._modulesStartIndex[page];
            }

            return 0;
        }

        /// <summary>
        /// 下载和仿真前生成。
        /// </summary>
        public void PrepareDownParam()
        {
            //从系统中获取型号和系列
            StringBuilder sb = new StringBuilder();
            AxisParamInvoker.RefreshParamMap(sb);

            HardParamInvoker.RefreshParamMap();

            if (_series != _seriesID)
            {
                PLCBuilder.CompileCode.ParamSetValue.GetSeriesID(_series);//暂时将当前PLC软件中支持的就当做市场1的
            }

            // Both version fields are set to the running software version here, so each Save
            // writes SoftVersion whatever version the project was loaded with.
            this._curSoftVersion = SoftVersion;
            this._fileVersion =  SoftVersion;
            // A stored port of 0 means default and is replaced before download or save; any other
            // value is kept unchanged.
            if (_plcServerPort == 0)
            {
                this._plcServerPort = MotionController.Information.Variable.SRV_DEFAULT_PORT; //PLC通信端口号
            }
            if (_mqttServerPort == 0)
            {
                this._mqttServerPort = MotionController.Information.Variable.MQTT_DEFAULT_PORT;
            }
            // Download memory is rebuilt from this project first, so the system variable filtering
            // below works on the fresh DVars list.
            this.PlcMemorys.GetOverallDownMemorys(this);

            //加入modbusrtu初始化的变量。
            var systemVarDB = VariableFactory.Instance().TryGetVarDB("SystemPLCBasePar");
            if (systemVarDB != null)
            {
                this.PlcMemorys.DVars.RemoveAll(x => systemVarDB.ExistVar(x.Name));
            }
            systemVarDB = VariableFactory.Instance().TryGetVarDB("SystemPLC1Port");
            if (systemVarDB != null)
            {
                this.PlcMemorys.DVars.RemoveAll(x => systemVarDB.ExistVar(x.Name));
            }

            systemVarDB = VariableFactory.Instance().TryGetVarDB("SystemPLC2Port");
            if (systemVarDB != null)
            {
                this.PlcMemorys.DVars.RemoveAll(x => systemVarDB.ExistVar(x.Name));
            }
            systemVarDB = VariableFactory.Instance().TryGetVarDB("SystemPLCEthPort");
            if (systemVarDB != null)
            {
                this.PlcMemorys.DVars.RemoveAll(x => systemVarDB.ExistVar(x.Name));
            }

            PLCBuilder.CompileCode.ParamSetValue pm = new ParamSetValue();
            // phasePar runs last, after DVars has lost its system variables.
            pm.phasePar(this);



        }

        /// <summary>
        /// 获取对应名称的扫描模式程序
        /// </summary>
        public ScanModule GetScanModule(string name)
        {
            // Returns the first scan module whose ShowName matches exactly, so with duplicate
            // names the earlier one wins; null means no match.
            foreach (ScanModule item in this.ScanModuleFuncs)
            {
                if (item.ShowName == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// 查找所有打开文本的所有PLC的IDE的当前指令
        /// </summary>
        public bool FindCurContent(MatchRegular regular, string content, ParamData regFind, ref List<LadFindResult> results)
        {
            // Searches the main function, shared scan programs, scan modules, external, timer and
            // high-count interrupts, the CANopen and EtherCAT interrupt programs and the C
            // functions, in that order. Matches accumulate in results. The first node that returns
            // false ends the search with false and leaves the matches found so far in the list.
            if (this.MainFunction!=null)
            {
                if(this.MainFunction.FindContent(regular, content, regFind, ref results) == false)
                {
                    return false;
                }
            }

            if (this.SubScanFunc!=null)
            {
                foreach (ScanNode item in this.SubScanFunc.ScanFuncs)
                {
                    if (item.FindContent(regular, content, regFind, ref results) == false)
                    {
                        return false;
                    }
                }
            }

            if (this.ScanModuleFuncs != null)
            {
                foreach (ScanModule item in this.ScanModuleFuncs)
                {
                    if (item.FindContent(regular, content, regFind, ref results) == false)
                    {
                        return false;
                    }
                }
            }

            if (this._extInterPrograms!=null)
            {
                foreach(ExtInterNode item in this._extInterPrograms.Programs)
                {
                    if (item.FindContent(regular, content, regFind, ref results) == false)
                    {
                        return false;
                    }
                }
            }

            if (this._timeInterPrograms != null)
            {
                foreach (TimeInterNode item in this._timeInterPrograms.Programs)
                {
                    if (item.FindContent(regular, content, regFind, ref results) == false)
                    {
                        return false;
                    }
                }
            }


            if (this._highInterPrograms != null)
            {
                foreach (HighCountInterNode item in this._highInterPrograms.Programs)
                {
                    if (item.FindContent(regular, content, regFind, ref results) == false)
                    {
                        return false;
                    }
                }
            }

            if (this._canopenInterProgram != null)
            {
                if (this._canopenInterProgram.FindContent(regular, content, regFind, ref results) == false)
                {
                    return false;
                }
            }

            if (this._etherCatInterprogram != null)
            {
                if (this._etherCatInterprogram.FindContent(regular, content, regFind, ref results) == false)
                {
                    return false;
                }
            }


            if (this._cFuncPrograms != null)
            {
                foreach (CodeFuncNode item in this._cFuncPrograms)
                {
                    if (item.FindContent(regular, content, regFind, ref results) == false)
                    {
                        return false;
                    }
                }
            }

              

            return true;
        }

        public string GetNodePath(BaseNode node)
        {
            // Nodes are matched by reference, and the path is built from ProjectName, a folder per
            // program kind and ShowName. For example, project Demo with main function Main1 gives
            // Demo\Main\Main1.fun. External interrupts add their InterID folder, and C functions
            // add their FuncName folder and a .cpp extension. The CANopen interrupt returns only
            // its folder, and an unmatched node yields an empty string.
            string path = this.ProjectName + "\\";

            if (this._mainFunction == node)
                return path + "Main\\" + this._mainFunction.ShowName + ".fun";


            if (this._subScanFunc != null)
            {
                foreach (ScanNode item in this._subScanFunc.ScanFuncs)
                {
                    if (item == node)
                        return path + "共享扫描\\" + item.ShowName + ".fun";
                }
            }

            if (this._scanModuleFuncs != null)
            {
                foreach (ScanModule item in this._scanModuleFuncs)
                {
                    if (item == node)
                        return path + "扫描模式\\" + item.ShowName + ".fun";
                }
            }

            if (this._extInterPrograms != null)
            {
                foreach (ExtInterNode item in this._extInterPrograms.Programs)
                {
                    if (item == node)
                        return path + "X通道中断\\" + item.InterID + "\\" + item.ShowName + ".fun";
                }
            }

            if (this._timeInterPrograms != null)
            {
                foreach (TimeInterNode item in this._timeInterPrograms.Programs)
                {
                    if (item == node)
                        return path + "定时中断\\" + item.ShowName + ".fun";
                }
            }


            if (this._highInterPrograms != null)
            {
                foreach (HighCountInterNode item in this._highInterPrograms.Programs)
                {
                    if (item == node)
                        return path + "高速计数中断\\" + item.ShowName + ".fun";
                }
            }

            if (this._canopenInterProgram != null)
            {
                if (this._canopenInterProgram == node)
                    return path + "CANOPEN中断\\";

            }


            if (this._cFuncPrograms != null)
            {
                foreach (CodeFuncNode item in this._cFuncPrograms)
                {
                    if (item == node)
                        return path + "C函数\\" + item.FuncName + "\\" + item.ShowName + ".cpp";
                }
            }
                

            
            return "";
        }

        /// <summary>
        /// 根据窗口标签查找对波形追踪
        /// </summary>
        public DataTracker FindTracker(string title)
        {
            // Returns the first tracker whose ShowName equals title, or null when the list is null
            // or nothing matches.
            if (this._dataTrackers == null)
                return null;

            foreach(DataTracker item in this._dataTrackers)
            {
                if (item.ShowName == title)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// 编译时生成。
        /// </summary>
        public ReportAlarmData GenerateReportAlarmData()
        {
            // Report-modify entries are added before alarms, and the array keeps that order. Only
            // report entries on register U become MonitorData records with compare type 5,
            // carrying the program name and flag number. Alarms need ArrayIndex "U", a numeric
            // register type and RegAddr at most 31, and null alarms or alarm addresses are
            // skipped.
            List<ReportAlarmData.ReportAlarm> alarms = new List<ReportAlarmData.ReportAlarm>();

            if (this._reportModify != null)
            {
                foreach (ReportModifyNode.VarNode item in this._reportModify)
                {
                    if (item.Regitster != RegType.U)
                        continue;

                    MonitorData m = new MonitorData();
                    m.ProgramName = item.Program;
                    m.CompareFlag = item.FlagNumber;
                    m.CompareType = 5;
                    alarms.Add(new ReportAlarmData.ReportAlarm(m));
                }
            }
            if (this._alarm != null)
            {
                foreach (AlarmNode.AlarmInfo itm in this._alarm)
                {
                    if (itm == null || itm.AlarmAddr == null)
                        continue;

                    if (itm.AlarmAddr.ArrayIndex == "U" && RegTypeMap.Numeral(itm.AlarmAddr.RegType) && itm.AlarmAddr.RegAddr <= 31)
                    {
                        alarms.Add(new ReportAlarmData.ReportAlarm((uint)itm.AlarmAddr.RegAddr, itm.AlarmDescription));
                    }
                }
            }

            return new ReportAlarmData(alarms.ToArray());
        }

        /// <summary>
        /// 统计PlCc处理过程中使用的寄存器地址
        /// </summary>
        public bool CollectUsedSoft(UsedRegister used)
        {
            // The collector is reset through its Clear method and linked to this project before
            // any node adds registers.
            used.Clear();//先清楚
            used.plc = this; //关联

            // Nodes are walked in the same order as FindCurContent, followed by the data trackers.
            // The first false ends the walk with false and leaves used partly filled.
            if (this.MainFunction != null)
            {
                if (this.MainFunction.CollectUsedSoft(used) == false)
                {
                    return false;
                }
            }

            if (this.SubScanFunc != null)
            {
                foreach (ScanNode item in this.SubScanFunc.ScanFuncs)
                {
                    if (item.CollectUsedSoft(used) == false)
                    {
                        return false;
                    }
                }
            }

            if (this.ScanModuleFuncs != null)
            {
                foreach (ScanModule item in this.ScanModuleFuncs)
                {
                    if (item.CollectUsedSoft(used) == false)
                    {
                        return false;
                    }
                }
            }

            if (this._extInterPrograms != null)
            {
                foreach (ExtInterNode item in this._extInterPrograms.Programs)
                {
                    if (item.CollectUsedSoft(used) == false)
                    {
                        return false;
                    }
                }
            }

            if (this._timeInterPrograms != null)
            {
                foreach (TimeInterNode item in this._timeInterPrograms.Programs)
                {
                    if (item.CollectUsedSoft(used) == false)
                    {
                        return false;
                    }
                }
            }


            if (this._highInterPrograms != null)
            {
                foreach (HighCountInterNode item in this._highInterPrograms.Programs)
                {
                    if (item.CollectUsedSoft(used) == false)
                    {
                        return false;
                    }
                }
            }

            if (this._canopenInterProgram != null)
            {
                if (this._canopenInterProgram.CollectUsedSoft(used) == false)
                {
                    return false;
                }
            }

            if (this._etherCatInterprogram != null)
            {
                if (this._etherCatInterprogram.CollectUsedSoft(used) == false)
                {
                    return false;
                }
            }


            if (this._dataTrackers != null)
            {
                foreach (DataTracker item in this._dataTrackers)
                {
                    if (item.CollectUsedSoft(used) == false)
                    {
                        return false;
                    }
                }
            }

            // Variable sets report their registers last, and their results are not checked.
            if (this._varSets != null)
            {
                foreach (var item in this._varSets)
                {
                    item.CollectRegister(used);
                }
            }

            if (this._variables != null)
            {
                this._variables.CollectRegister(used);
            }

            //查看当前运动控制是那块板子
            if (this.Model == null)
            {
                _model = PLCModel.Models[0];
            }
            if (this.Model != null)
            {
                used.SetModel(this.Model);
            }    
  
            // isSecondPositionActive is set true only when the collected SECOND_POSITION_ACTIVE
            // parameter equals 1, and it is not touched when Param is null.
            if (Param != null)
            {
                used.isSecondPositionActive = used.GetUseParam("SECOND_POSITION_ACTIVE") == 1;
            }

            return true;
        }        

        /// <summary>
        /// Converts the string with MotionCrypto.stringToByteArray and returns the bytes GetMd5Hash
        /// produces for them, so the result depends on that conversion rather than on an encoding
        /// chosen here.
        /// </summary>
        public static byte[] calMd5Password(string s)
        {
            MotionCrypto md5 = new MotionCrypto();
            byte[] bs = MotionCrypto.stringToByteArray(s);
            return md5.GetMd5Hash(bs);
        }

        /// <summary>
        /// Reports the flag last written through IsModifiedFlag; nothing else in this class sets
        /// it.
        /// </summary>
        public bool IsChanged()
        {
            return _isModify;
        }

        private bool CheckSave(bool save)
        {

            return true;
        }

        private bool CheckLoad()
        {
            return true;
        }

        /// <summary>
        /// 保存项目文件
        /// </summary>
        public bool Save(string dir, bool clearRecord, bool encry)
        {            
            // PrepareDownParam runs first, so saving also stamps the versions, fills zero ports
            // and rebuilds the download memory. The result is whatever QSavePLCFile.Save returns.
            PrepareDownParam();

            QSavePLCFile plcFile = new QSavePLCFile(dir, this, false, clearRecord, encry);
            if (!plcFile.Save())
                return false;

            return true;
        }

        public static bool LoadFromFile(string fileName, ref PLC outPlc, ref CanopenConfig.Doc.Canopen outCanopen, ref EtherCatConfig.Doc.EtherCat outEtherCat)
        {
            // Before loading, the first open program whose document text equals fileName, whose
            // content is not blank and which is modified triggers a yes/no prompt. Yes saves it to
            // its tree node path and clears Modified only when that save succeeds. The loop stops
            // after that document whatever the answer, so later documents are not checked.
            foreach (Program prg in PLCBuilderModel.Programs)
            {
                if (prg.PLCDoc == null)
                    continue;
                if (prg.PLCDoc.Text != fileName)
                    continue;
                if (prg.PLCDoc.TextContent == "" || string.IsNullOrWhiteSpace(prg.PLCDoc.TextContent))
                    continue;
                if (!prg.PLCDoc.Modified)
                    continue;

                if (MessageOperator.ShowQuestionYesNo(MotionController.Information.Variable.SIGN_INFORMATION, "工程文件 \"" + fileName + "\" 在IDE中编辑，是否保存？") == DialogResult.Yes)
                {
                    if (prg.PLCDoc.SaveFile(prg.TreeNode.FilePath) == true)
                    {
                        prg.PLCDoc.Modified = false;
                    }
                }

                break;
            }

            // On success the loaded project and CANopen setup are handed out, and the EtherCAT
            // setup only when IsSupportEtherCAT is true, so outEtherCat keeps its previous value
            // otherwise. Clear runs on both the success and the failure path.
            PLCBuilder.Head.QLoadProject load = new PLCBuilder.Head.QLoadProject(fileName);
            if (load.LoadFromFile())
            {
                outPlc = load.Plc;
                outCanopen = load.Canopen;
                if (MotionController.Information.Variable.IsSupportEtherCAT())
                {
                    outEtherCat = load.EtherCat;
                }

                load.Clear();
                return true;
            }

            load.Clear();
            return false;
        }
        /// <summary>
        /// 加载项目文件
        /// </summary>
        public bool Load(string dir)
        {
            // ComCFuncProgram is re-pointed at Programs[0], the slot where init places it, so the
            // property and the list share one node again. Nodes then load in GetAllFuncNodes
            // order, and the first failure returns false, leaving the earlier nodes loaded.
            if (_cFuncPrograms != null && _cFuncPrograms.Programs.Count > 0)
                _comCFuncProgram = _cFuncPrograms.Programs[0];
            foreach (BaseNode node in GetAllFuncNodes())
            {
                if (!node.Load(dir))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 根据名称获取参数管理中的变量组。
        /// </summary>
        public VariableSet GetVariableGroup(string name)
        {
            // The main variable set is tried before _varSets, so it wins when a set in the list
            // shares its name. Within the list the first match is returned, and null means no
            // match.
            if (this._variables.ShowName == name)
                return this._variables;

            foreach (VariableSet item in this._varSets)
            {
                if (item.ShowName == name)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// 获取所有功能函数粒子。
        /// </summary>
        public BaseNode[] GetAllFuncNodes()
        {
            // Collects nodes in the FindCurContent order, without the EtherCAT interrupt program.
            // Null containers, a null main function and a null CANopen interrupt are skipped, and
            // the C functions include ComCFuncProgram when it sits in that list.
            List<BaseNode> nodeset = new List<BaseNode>();
            if (this.MainFunction != null)
            {
                nodeset.Add(this.MainFunction);
            }

            if (this.SubScanFunc != null)
            {
                foreach (ScanNode item in this.SubScanFunc.ScanFuncs)
                {
                    nodeset.Add(item);
                }
            }

            if (this.ScanModuleFuncs != null)
            {
                foreach (ScanModule item in this.ScanModuleFuncs)
                {
                    nodeset.Add(item);
                }
            }

            if (this._extInterPrograms != null)
            {
                foreach (ExtInterNode item in this._extInterPrograms.Programs)
                {
                    nodeset.Add(item);
                }
            }

            if (this._timeInterPrograms != null)
            {
                foreach (TimeInterNode item in this._timeInterPrograms.Programs)
                {
                    nodeset.Add(item);
                }
            }


            if (this._highInterPrograms != null)
            {
                foreach (HighCountInterNode item in this._highInterPrograms.Programs)
                {
                    nodeset.Add(item);
                }
            }

            if (this._canopenInterProgram != null)
            {
                nodeset.Add(this._canopenInterProgram);
            }


            if (this._cFuncPrograms != null)
            {
                foreach (CodeFuncNode item in this._cFuncPrograms)
                {
                    nodeset.Add(item);
                }
            }

            return nodeset.ToArray();
        }


        /// <summary>
        /// 在C函数中寻找指令对应的程序
        /// </summary>
        public CodeFuncNode GetCFunctionNode(Instruct ins)
        {
            // Scans the C functions in order and returns the first that holds an instruction whose
            // Para0 equals ins.Para0 under ==. Returns null for a null instruction or when nothing
            // matches.
            if (ins == null)
                return null;

            foreach (CodeFuncNode node in this._cFuncPrograms)
            {
                foreach (Instruct inst in node.Instructs)
                {
                    if (inst.Para0 == ins.Para0)
                        return node;
                }
            }
            return null;
        }

        private int WriteFunctionNode(BinaryWriter bw, string functionalNode, int fnode)
        {
            bw.Write(fnode);
            bw.Write(System.Text.Encoding.Default.GetBytes(functionalNode));
            bw.Write((byte)0);
            return functionalNode.Length;
        }


        /// <summary>
        /// 生成用于计算ID程序的数据
        /// </summary>
        public byte[] ParamDatas()
        {
            BinaryWriter bw;
            // The block holds, in order, a four-byte placeholder, a version byte, the SoftElems
            // size, 16 A_X and 16 A_Y flag bytes, the SoftElems bytes, the EtherCAT mode and index
            // bytes, the system memory size and addresses, and, only when that size is positive,
            // the output table and register flag lists. ReloadParamDatas reads these fields in the
            // same order.
            using (MemoryStream ms = new MemoryStream(0x2000))
            {
                bw = new BinaryWriter(ms);

                /*------------ 参数头:长度占位 ---------------*/
                bw.Write((uint)0); //将来写入

                /* --- 写入PLC常规空间的东西 --- */
                bw.Write((byte)MotionController.Information.Variable.PLC_100_T_VERSION);                        //1

                /*--- 写入软寄存器的数据 --*/
                SoftElems se = new SoftElems();   //PLC软寄存器的结构体
                // The marshalled struct size goes into the block so that ReloadParamDatas can
                // reject a block whose SoftElems layout differs from the current one.
                ushort sSize = (ushort)Marshal.SizeOf(se);
                bw.Write(sSize);                      //要把SoftElems结构体的长度写进文件内
                byte[] x = new byte[16];
                byte[] y = new byte[16];
                // Each flag becomes a byte of 1 or 0, and these 32 bytes sit before the struct.
                for (int i = 0; i < 16; i++)
                {
                    if (this.PlcMemorys.A_X(i))
                        x[i] = 1;
                    if (this.PlcMemorys.A_Y(i))
                        y[i] = 1;
                }
                bw.Write(x);
                bw.Write(y);

                /*--- 写入Flash ID ---*/
                //modbus polarity                
                se.snmive0_Mpolarity.b = this.PlcMemorys.Port1Mtype;
                se.snmive0_Spolarity.b = this.PlcMemorys.Port1Stype;
                se.snmive1_Mpolarity.b = this.PlcMemorys.Port2Mtype;
                se.snmive1_Spolarity.b = this.PlcMemorys.Port2Stype;
                se.scaleType.b = this.PlcMemorys.ADScale;//AD系数               

                //模拟量输入处理
                for (int i = 0; i < 2; i++)
                {
                    se.ain_calib[i].all = this.PlcMemorys.AD_Revise[i];
                    if (this.PlcMemorys.AD_RunStatus[i] == 1)
                    {
                        se.ad_multiplier[i].varUsageFlags = SoftElems.FLAGS_DIRECT_VAR;
                        se.ad_multiplier[i]._Value = 250 * 100;
                        se.ad_divisor[i].varUsageFlags = SoftElems.FLAGS_DIRECT_VAR;
                        se.ad_divisor[i]._Value = 2550;

                        se.ad_offset[i].varUsageFlags = SoftElems.FLAGS_DIRECT_VAR;
                        se.ad_offset[i]._Value = 0;
                        se.ad_insert_type[i].b = 0xff;
                    }
                    else
                    {
                        se.ad_multiplier[i].varUsageFlags = SoftElems.FLAGS_DIRECT_VAR;
                        se.ad_multiplier[i]._Value = this.PlcMemorys.AD_Multiplier[i]._Value;
                        se.ad_divisor[i].varUsageFlags = SoftElems.FLAGS_DIRECT_VAR;
                        se.ad_divisor[i]._Value = this.PlcMemorys.AD_Divisor[i];
                        se.ad_offset[i].varUsageFlags = SoftElems.FLAGS_DIRECT_VAR;
                        se.ad_offset[i]._Value = this.PlcMemorys.AD_Offset[i]._Value;
                        se.ad_insert_type[i].b = this.PlcMemorys.AD_InsertType[i];
                    }
                }

                //模拟量输出处理
                se.dacEn.b = (byte)this.PlcMemorys.DAC_RunStatus;

                //为1的话就不使用脉冲当量，直接使用脉冲，否则还是使用脉冲当量
                se.posKind.b = (byte)this.PlcMemorys.PulseEvery;

                //报警的输出写入Param中，运行时不需要读取报警报文
                byte[] alarm_out = new byte[4];
                // Each alarm whose address is not a BOOL IO and whose AlarmIONum is below 32 sets
                // that bit. For example, numbers 3 and 9 give 0x208, stored low byte first as 08
                // 02 00 00. With no alarms all four bytes stay 0.
                if ((this.Alarm.TotalAlarms > 0))
                {
                    UInt32 value = 0;
                    foreach (AlarmNode.AlarmInfo item in this.Alarm.AllAlarms)
                    {
                        if ((item.AlarmAddr is IO) && item.AlarmAddr._dataType == ParamType.BOOL)
                            continue;
                        if (item.AlarmIONum < 32)
                        {
                            value |= (UInt32)(1 << (int)item.AlarmIONum);
                        }

                    }

                    alarm_out[0] = ((byte)(value & 0xFF));
                    alarm_out[1] = ((byte)((value >> 8) & 0xFF));
                    alarm_out[2] = ((byte)((value >> 16) & 0xFF));
                    alarm_out[3] = ((byte)((value >> 24) & 0xFF));
                }
                se.alarmCalled.all = alarm_out;
                /*--- 结束写入Flash ID ---*/
                bw.Write(se.ToByteArray());
                // These two bytes are written unconditionally; ReloadParamDatas reads them only
                // for PLC_141 and later.
                bw.Write((byte)this.PlcMemorys.ECAT_Mode);
                bw.Write((byte)this.PlcMemorys.ECAT_Index);

                /*--- 写入系统PLC内存 ---*/
                MotionController.PLCAPI.PLCAPI apis = MotionController.PLCAPI.PLCAPIFactory.Instance();
                int size = 0;
                uint value1 = 0;
                // Mode 0 writes the SPMC size, mode 1 the CANopen size and mode 2 their sum. Any
                // other mode writes nothing here and leaves size at 0, which also skips the block
                // below.
                switch (this.PlcMemorys.ECAT_Mode)
                {
                    case 0:
                        {
                            size = apis._spmcPlcSize;
                            bw.Write(size);
                            value1 = apis._spmcPlcAddr;
                            // The address int is written only when the SPMC address is positive.
                            // An address below 0x40127000 is first offset by ADDR_ISP_FLASH, and a
                            // higher one is written unchanged.
                            if (apis._spmcPlcAddr > 0)
                            {
                                if (apis._spmcPlcAddr < 0x40127000)
                                    value1 += MotionController.Information.Variable.ADDR_ISP_FLASH;

                                bw.Write((int)value1);
                            }
                            // A size above 0x2000000 ends the method with null instead of a block,
                            // so callers must handle null.
                            if (size > 0x2000000)
                                return null;
                            break;
                        }
                    case 1:
                        {
                            size = apis._canopenPlcSize;

                            bw.Write(size);
                            value1 = apis._canopenPlcAddr;
                            // Same rule as mode 0, using the 0x40111000 limit and ADDR_ISP_EEPROM.
                            if (apis._canopenPlcAddr > 0)
                            {
                                if (apis._canopenPlcAddr < 0x40111000)
                                    value1 += MotionController.Information.Variable.ADDR_ISP_EEPROM;

                                bw.Write((int)value1);
                            }
                            if (size > 0x2000000)
                                return null;
                            break;
                        }
                    case 2:
                        {
                            // Mode 2 writes three addresses after the size: s1 when the SPMC
                            // address is positive and s2 otherwise, then s1, then s2. Each is 0
                            // when its address is 0.
                            UInt32 s1 = 0, s2 = 0;

                            size = apis._canopenPlcSize + apis._spmcPlcSize;

                            bw.Write(size);

                            if (apis._spmcPlcAddr > 0)
                            {
                                if (apis._spmcPlcAddr < 0x40127000)
                                    s1 = MotionController.Information.Variable.ADDR_ISP_FLASH + apis._spmcPlcAddr;
                                else
                                    s1 = apis._spmcPlcAddr;
                            }
                            if (apis._canopenPlcAddr > 0)
                            {
                                if (apis._canopenPlcAddr < 0x40111000)
                                    s2 = MotionController.Information.Variable.ADDR_ISP_EEPROM + apis._canopenPlcAddr;
                                else
                                    s2 = apis._canopenPlcAddr;
                            }

                            if (apis._spmcPlcAddr > 0)
                                value1 = s1;
                            else
                                value1 = s2;
                            bw.Write(value1);
                            bw.Write(s1);
                            bw.Write(s2);

                            if (size > 0x2000000)
                                return null;
                            break;
                        }
                }

                /*----- 写入SPMC100的PLC的普通数据 ----*/

                if (size > 0) //如果系统PLC
                {
                    #region 写SPMC的PLC输出 16个输出配置

                    // Each output takes four bytes, 64 in all: address modulo 16, bit, sense, then
                    // the kind tag. For example, output 2 in control mode 2 with address 5 writes
                    // b[8]=5, b[9]=11 (16 − 5), b[10]=its sense and b[11]=OUTPUT_COM. Control
                    // values 3 to 10 store the control number itself in byte 0, and any other
                    // value becomes four OUTPUT_NONE bytes.
                    byte[] b = new byte[64];//16*4個字節
                    byte j = 0;
                    for (int i = 0; i < 16; ++i, j += 4)
                    {
                        switch (this.PlcMemorys.OutputControl(i))
                        {
                            case 0:
                            default:
                                b[j] = b[j + 1] = b[j + 2] = b[j + 3] = (byte)PLCMemorySet.OUTPUT_NONE;
                                break;
                            case 1:
                                b[j] = (byte)(this.PlcMemorys.OutputAddress(i) % 16);
                                b[j + 1] = (byte)(this.PlcMemorys.OutBitN[i]);
                                b[j + 2] = (byte)(this.PlcMemorys.OutputSenseN(i));
                                b[j + 3] = (byte)PLCMemorySet.OUTPUT_PLC;
                                break;
                            case 2:
                                b[j] = (byte)(this.PlcMemorys.OutputAddress(i) % 16);
                                b[j + 1] = (byte)(16 - this.PlcMemorys.OutputAddress(i));
                                b[j + 2] = (byte)(this.PlcMemorys.OutputSenseN(i));
                                b[j + 3] = (byte)PLCMemorySet.OUTPUT_COM;
                                break;
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                            case 9:
                            case 10:
                                b[j] = (byte)this.PlcMemorys.OutputControl(i); //这里保存的控制的编号1时真实值的轴编号
                                b[j + 1] = (byte)(this.PlcMemorys.OutBitN[i]);
                                b[j + 2] = (byte)this.PlcMemorys.OutputSenseN(i);
                                b[j + 3] = (byte)PLCMemorySet.OUTPUT_OPER;
                                break;
                        }


                    }
                    bw.Write(b);
                    #endregion

                    // ReloadParamDatas reads these 16 values back with ReadInt32 and discards
                    // them.
                    for (int i = 0; i < 16; ++i)//SPMC映射地址告诉固件
                        bw.Write(this.PlcMemorys.OutputAddress(i) % 16);

                    // Four register-type bytes, for W, R and their scan-mode counterparts, come
                    // before the flag lists.
                    bw.Write((byte)this.PlcMemorys.W_RegType);
                    bw.Write((byte)this.PlcMemorys.R_RegType);
                    bw.Write((byte)this.PlcMemorys.SCAN_W_RegType);
                    bw.Write((byte)this.PlcMemorys.SCAN_R_RegType);


                    // MU_RegType is written here as a byte and again further down without a cast.
                    // The reader loads both into MU_RegType, so the later value is the one kept.
                    bw.Write((byte)this.PlcMemorys.MU_RegType);
                    // G_RegType, SCAN_G_RegType and the second MU_RegType are written without a
                    // byte cast, and ReloadParamDatas reads each of them with ReadInt32.
                    bw.Write(this.PlcMemorys.G_RegType);
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.G_X(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);

                    }
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.G_Y(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    bw.Write(this.PlcMemorys.SCAN_G_RegType);
                    // The scan-mode G flags cover 8 inputs and 8 outputs, while G and MU cover 16
                    // each.
                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.SCAN_G_X(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);

                    }
                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.SCAN_G_Y(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }


                    bw.Write(this.PlcMemorys.MU_RegType);
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.MU_X(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);

                    }
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.MU_Y(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    bw.Write((byte)this.PlcMemorys.A_RegType);
                    for (int i = 0; i < 16; i++)
                    {
                        if (this.PlcMemorys.A_X(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);

                    }
                    // Only 8 A_Y flags are written here, although 16 A_Y bytes appear at the start
                    // of the block; the reader also takes 8.
                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.A_Y(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    // STOP_CUT writes one type byte, then five lists of 8 flags in the order
                    // input, output, stop output, direction, speed.
                    bw.Write((byte)this.PlcMemorys.STOP_CUT_RegType);
                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.STOP_CUT_Input(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);

                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.STOP_CUT_Output(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.STOP_CUT_StopOut(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.STOP_CUT_Dir(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (this.PlcMemorys.STOP_CUT_Speed(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    //第三排错误信息和到位
                    bw.Write((byte)this.PlcMemorys.SCAN_ERR_POS); //是否允许扫描模式利用这一层
                    // The per-axis lists cover 32 axes for the error position and 32 for the wait
                    // position.
                    for (int i = 0; i < 32; ++i)
                    {
                        if (this.PlcMemorys.USE_AXIS_ERR_POS(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    for (int i = 0; i < 32; ++i)
                    {
                        if (this.PlcMemorys.USE_AXIS_WAIT_POS(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }

                    //第四排
                    bw.Write((byte)this.PlcMemorys.SMG_RegType); //地址位
                    // The SMG type byte and 32 address flags close the block.
                    for (int i = 0; i < 32; ++i)
                    {
                        if (this.PlcMemorys.SMG_Addr(i))
                            bw.Write((byte)1);
                        else
                            bw.Write((byte)0);
                    }
                }//if(size>0)

                // Flush pushes any bytes the writer still holds into the stream before ToArray
                // copies it.
                bw.Flush();
                return ms.ToArray();
            }
        }

        public bool GetVariableByName(string varName, ref List<PLCBuilder.Doc.Data.Variable> vars)
        {
            return true;
        }

        private InnerAxisParam[] GetInnerAxisParams()
        {
            InnerAxisParam[] axes = new InnerAxisParam[MotionController.Information.Variable.AXIS_NUMBER + MotionController.Information.Variable.PSEUDO_AXIS_NUMBER];
            foreach (InnerAxisParam item in axes)
                item.Init(false);

            byte[] datas = System.Text.Encoding.Unicode.GetBytes("axis_InnerParam");
            foreach (Variable var in VariableFactory.Instance()._variables)
            {
                if (!MotionController.RegTypeMap.Numeral(var.RegisterType))
                    continue;
                if (var.LenorOffset < 16)
                    continue;

                if (BaseData.memcmp(datas, var.VarNote, datas.Length) != 0)
                    continue;
                axes[var.Addr0].Init(var.VarArray);
            }
            return axes;
        }

        /// <summary>
        /// 重新加载参数
        /// </summary>
        public bool ReloadParamDatas(byte[] param)
        {
            // Reads a block produced by ParamDatas back into PlcMemorys in the writer's field
            // order. The leading placeholder is read and ignored. When the stored memory size is
            // 0, the settings after the address fields are left unchanged.
            BinaryReader br;
            using (MemoryStream ms = new MemoryStream(param))
            {
                br = new BinaryReader(ms);
                // plcMemorys is the same object as this.PlcMemorys, so writes through either name
                // land in the project.
                PLCMemorySet plcMemorys = this.PlcMemorys;

                /*------------ 参数头:长度占位 ---------------*/
                br.ReadUInt32();

                /* --- 写入PLC常规空间的东西 --- */
                byte plcVersion = br.ReadByte();// (byte)Variable.PLC_100_T_VERSION

                /*--- 写入软寄存器的数据 --*/
                SoftElems se = new SoftElems();   //PLC软寄存器的结构体
                ushort sSize = (ushort)Marshal.SizeOf(se);//要把SoftElems结构体的长度写进文件内

                // The size is compared before any PlcMemorys field changes, so a layout mismatch
                // returns false with the project untouched.
                ushort softSize = br.ReadUInt16();
                if (softSize != sSize)
                    return false;
                // These A_X and A_Y copies are read only to move past them; the flags themselves
                // are restored from the later A register list when size is positive.
                byte[] x = br.ReadBytes(16);
                byte[] y = br.ReadBytes(16);

                /*--- 写入Flash ID ---*/
                try
                {
                    // The fields come from the struct bytes in the stream, read here in place;
                    // the reader skips them further down.
                    GCHandle handle = GCHandle.Alloc(param, GCHandleType.Pinned);
                    Marshal.PtrToStructure(handle.AddrOfPinnedObject() + (int)ms.Position, se);
                    handle.Free();
                    plcMemorys.Port1Mtype = se.snmive0_Mpolarity.b;
                    plcMemorys.Port1Stype = se.snmive0_Spolarity.b;
                    plcMemorys.Port2Mtype = se.snmive1_Mpolarity.b;
                    plcMemorys.Port2Stype = se.snmive1_Spolarity.b;
                    plcMemorys.ADScale = se.scaleType.b;   //AD系数    

                    // The loop runs PLCMemorySet.AIN_COUNT times. AD_RunStatus becomes 1 when the
                    // multiplier's varUsageFlags equals FLAGS_DIRECT_VAR and 0 otherwise.
                    for (int i = 0; i < PLCMemorySet.AIN_COUNT; i++)
                    {
                        plcMemorys.AD_Revise[i] = se.ain_calib[i].all;

                        plcMemorys.AD_RunStatus[i] = (byte)(se.ad_multiplier[i].varUsageFlags == SoftElems.FLAGS_DIRECT_VAR ? 1 : 0);
                        plcMemorys.AD_Multiplier[i]._Value = se.ad_multiplier[i]._Value;
                        plcMemorys.AD_Divisor[i] = se.ad_divisor[i]._Value;
                        plcMemorys.AD_Offset[i]._Value = se.ad_offset[i]._Value;
                        plcMemorys.AD_InsertType[i] = se.ad_insert_type[i].b;  
                    }

                    plcMemorys.DAC_RunStatus = se.dacEn.b;

                    plcMemorys.PulseEvery = se.posKind.b;
                }
                catch (Exception ex)
                {
                    // The error is shown and then ignored. The ReadBytes(sSize) below still skips
                    // the struct, so the fields after it stay aligned and reading goes on.
                    MessageOperator.ShowError("参数读取过程异常",ex.Message);
                }

                /*--- 结束写入Flash ID ---*/
                br.ReadBytes(sSize);

                // The two EtherCAT bytes were only added from PLC_141 on; reading them from an
                // older block would misalign every field after it. The mode tells how many
                // address ints follow the memory size.
                byte ecatMode = 0;
                if (plcVersion >= MotionController.Information.Variable.PLC_141)
                {
                    ecatMode = br.ReadByte();
                    byte ecatIndex = br.ReadByte();//
                }
                /*--- 写入系统PLC内存 ---*/
                int size = br.ReadInt32();
                // The addresses as ParamDatas wrote them: three ints in mode 2, one in modes 0 and
                // 1 only when that mode's address is positive.
                MotionController.PLCAPI.PLCAPI apis = MotionController.PLCAPI.PLCAPIFactory.Instance();
                if (ecatMode == 2)
                {
                    br.ReadBytes(12);
                }
                else if ((ecatMode == 0 && apis._spmcPlcAddr > 0) || (ecatMode == 1 && apis._canopenPlcAddr > 0))
                {
                    UInt32 value1 = (uint)br.ReadInt32();
                }

                /*----- 写入SPMC100的PLC的普通数据 ----*/

                if (size > 0) //如果系统PLC
                {
                    /* 16个输出配置 ---------------------------------------------------------*/
                    #region 写SPMC的PLC输出
                    byte[] b = br.ReadBytes(64);//16*4個字節
                    byte j = 0;
                    // The kind tag in byte 3 decides how each entry is restored. OUTPUT_PLC and
                    // OUTPUT_COM set control 1 or 2 and copy address, bit and sense. OUTPUT_OPER
                    // takes the control number from byte 0 and leaves the address as it was.
                    // OUTPUT_NONE stores that constant as the control. OutputControl,
                    // OutputAddress and OutputSenseN are assigned to directly, so they return
                    // references into PlcMemorys.
                    for (int i = 0; i < 16; ++i, j += 4)
                    {
                        if (b[j + 3] == PLCMemorySet.OUTPUT_NONE)
                        {
                            this.PlcMemorys.OutputControl(i) = PLCMemorySet.OUTPUT_NONE;
                        }
                        else if (b[j + 3] == PLCMemorySet.OUTPUT_PLC)
                        {
                            this.PlcMemorys.OutputControl(i) = 1;
                            this.PlcMemorys.OutputAddress(i) = b[j];
                            this.PlcMemorys.OutBitN[i] = b[j + 1];
                            this.PlcMemorys.OutputSenseN(i) = b[j + 2];
                        }
                        else if (b[j + 3] == PLCMemorySet.OUTPUT_COM)
                        {
                            this.PlcMemorys.OutputControl(i) = 2;
                            this.PlcMemorys.OutputAddress(i) = b[j];
                            this.PlcMemorys.OutBitN[i] = b[j + 1];
                            this.PlcMemorys.OutputSenseN(i) = b[j + 2];
                        }
                        else if (b[j + 3] == PLCMemorySet.OUTPUT_OPER)
                        {
                            this.PlcMemorys.OutputControl(i) = b[j];
                            this.PlcMemorys.OutBitN[i] = b[j + 1];
                            this.PlcMemorys.OutputSenseN(i) = b[j + 2];
                        }
                        else
                        {
                            System.Diagnostics.Debugger.Break();
                        }
                    }
                    #endregion

                    // The 16 address values are skipped; the addresses were already restored from
                    // the table above.
                    for (int i = 0; i < 16; ++i)//SPMC映射地址告诉固件
                        br.ReadInt32();

                    //第二排 Robot开放地址
                    this.PlcMemorys.W_RegType = br.ReadByte();
                    this.PlcMemorys.R_RegType = br.ReadByte();
                    this.PlcMemorys.SCAN_W_RegType = br.ReadByte();
                    this.PlcMemorys.SCAN_R_RegType = br.ReadByte();

                    // This byte is overwritten by the Int32 MU_RegType read further down.
                    this.PlcMemorys.MU_RegType = br.ReadByte();
                    this.PlcMemorys.G_RegType = br.ReadInt32();
                    for (int i = 0; i < 16; i++)
                    {
                        // Only a byte of exactly 1 restores as true; any other value, such as 2 or
                        // 255, restores as false. The same rule holds for every flag list below.
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.G_X(i) = true;
                        else
                            this.PlcMemorys.G_X(i) = false;

                    }
                    for (int i = 0; i < 16; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.G_Y(i) = true;
                        else
                            this.PlcMemorys.G_Y(i) = false;
                    }

                    this.PlcMemorys.SCAN_G_RegType = br.ReadInt32();
                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.SCAN_G_X(i) = true;
                        else
                            this.PlcMemorys.SCAN_G_X(i) = false;

                    }
                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.SCAN_G_Y(i) = true;
                        else
                            this.PlcMemorys.SCAN_G_Y(i) = false;
                    }


                    this.PlcMemorys.MU_RegType = br.ReadInt32();
                    for (int i = 0; i < 16; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.MU_X(i) = true;
                        else
                            this.PlcMemorys.MU_X(i) = false;

                    }
                    for (int i = 0; i < 16; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.MU_Y(i) = true;
                        else
                            this.PlcMemorys.MU_Y(i) = false;
                    }

                    // A_RegType is read as a byte and only 8 A_Y flags follow, matching what
                    // ParamDatas writes.
                    this.PlcMemorys.A_RegType = br.ReadByte();
                    for (int i = 0; i < 16; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.A_X(i) = true;
                        else
                            this.PlcMemorys.A_X(i) = false;

                    }
                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.A_Y(i) = true;
                        else
                            this.PlcMemorys.A_Y(i) = false;
                    }

                    //第三排错误信息和到位
                    this.PlcMemorys.STOP_CUT_RegType = br.ReadByte();
                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.STOP_CUT_Input(i) = true;
                        else
                            this.PlcMemorys.STOP_CUT_Input(i) = false;

                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.STOP_CUT_Output(i) = true;
                        else
                            this.PlcMemorys.STOP_CUT_Output(i) = false;
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.STOP_CUT_StopOut(i) = true;
                        else
                            this.PlcMemorys.STOP_CUT_StopOut(i) = false;
                    }


                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.STOP_CUT_Dir(i) = true;
                        else
                            this.PlcMemorys.STOP_CUT_Dir(i) = false;
                    }

                    for (int i = 0; i < 8; i++)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.STOP_CUT_Speed(i) = true;
                        else
                            this.PlcMemorys.STOP_CUT_Speed(i) = false;
                    }


                    // SCAN_ERR_POS comes first, then 32 error-position and 32 wait-position flags.
                    this.PlcMemorys.SCAN_ERR_POS = br.ReadByte();
                    for (int i = 0; i < 32; ++i)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.USE_AXIS_ERR_POS(i) = true;
                        else
                            this.PlcMemorys.USE_AXIS_ERR_POS(i) = false;

                    }
                    for (int i = 0; i < 32; ++i)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.USE_AXIS_WAIT_POS(i) = true;
                        else
                            this.PlcMemorys.USE_AXIS_WAIT_POS(i) = false;
                    }

                    //第四排
                    this.PlcMemorys.SMG_RegType = br.ReadByte();
                    for (int i = 0; i < 32; ++i)
                    {
                        if (br.ReadByte() == 1)
                            this.PlcMemorys.SMG_Addr(i) = true;
                        else
                            this.PlcMemorys.SMG_Addr(i) = false;
                    }
                }//if(size>0)

                // Returns true also when size was 0 and only the fields up to the addresses were
                // consumed.
                return true;
            }
        }

        public bool GenerateDownProject(string dir, ref List<string> outMsgs)
        {
            return true;
        }
    }
}
