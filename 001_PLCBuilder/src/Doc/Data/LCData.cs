/*
 * Declares the shared enums, bit-flag sets and plain data types used for ladder checking,
 * downloads, interrupts, parameters and variables, plus VariableData, which stores one variable
 * and persists it as XML. Most enums are plain value lists. DownNodeByVersion, DownloadEnum,
 * EthFlagType and ReadWriteMode give each member its own bit, so their values can be OR'ed
 * together. VariableData inherits register fields from ParamData, can copy them from another
 * ParamData, and saves or loads itself through XMLHelper.
 */
using System;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// UP and DOWN are bits, and BOTH equals UP | DOWN (1 | 2 = 3). The later members just count on
    /// from 3 (HORIZONTAL 4, VERTICAL 5, BRANCH_OR_MOVE 6), so they are not bits and must not be
    /// OR'ed with UP or DOWN.
    /// </summary>
    public enum CONNECT_TYPE
    {
        NONE = 0, //无连接符
        UP = 1, //上方向连接符
        DOWN = 2, //下方向连接符
        BOTH = 3, //上下方向都有连接符
        HORIZONTAL, //水平
        VERTICAL, //垂直
        BRANCH_OR_MOVE, //分支或移动
    }

    public enum DownNodeByVersion
    {
        None = 0,
        Optimize_Inst_Param = 1,
        HeadExData = 2,
        ReportAlarm = 4,
        /// <summary>
        /// All is the OR of the three features: 1 | 2 | 4 = 7.
        /// </summary>
        All = 7,
    }

    /// <summary>
    /// 下载标志
    /// </summary>
    public enum DownloadEnum
    {
        SourceFileData  = 0x02,
        ExecData        = 0x04,
        ConfigParamData = 0x08,
        SoftElemValue   = 0x10,
        CanopenParam    = 0x20,
        CheckDownload   = 0x40,
        OnlineExport    = 0x80,
        AlarmReport     = 0x100,
        WriteClock      = 0x200,
        /// <summary>
        /// The shifts continue the single-bit sequence: 1 &lt;&lt; 10 is 0x400 and 1 &lt;&lt; 11 is
        /// 0x800, so several download parts can be requested in one combined value.
        /// </summary>
        EtherCatParam   = 1 << 10,
        OutHold         = 1 << 11,
    }

    //主逻辑主要问题编码
    public enum ErrCode
    {
        /// <summary>
        /// Zero means success and every other code is negative, so a failure test can be err &lt;
        /// 0. Codes are grouped by tens and hundreds, with -9999 as the catch-all.
        /// </summary>
        Err_None = 0, //无错误


        /*一般错误*/
        Err_WithUnwantedUpLine = -10, //有不应存在的上连线
        Err_WithUnwantedDownLine = -11, //有不应存在的下连线

        Err_NotConnectWithLeftMasterLine = -20, //不与左母线相连
        Err_NotConnectWithRightMasterLine = -21, //不与右母线相接


        /*节点逻辑定义错误*/
        Err_NodeErr = -30, //节点逻辑定义错误


        /*连线逻辑错误*/
        Err_NotConnectWithPrevious = -40, //节点与前未接通（建议插入横线）
        Err_NotConnectWithNext = -41, //节点与后未接通（建议插入横线）


        /*触发信号不全*/
        Err_LackCondition = -50, //超动作缺触发信号


        /*多指令超48条报错*/
        Err_MC_Over = -60, //节点中多针指令超过48条


        Err_VerticalLineInCompareNode = -100, //比较节点有垂直连线
        Err_LeftNotConnect = -101, //左母线未接通（建议插入横线）
        Err_RightNotConnect = -102, //右母线未接通（建议插入横线）
        Err_LeftMidNotConnect = -103, //左母线中部未接通（建议插入横线）
        Err_LeftBottomNotConnect = -104, //左母线底部【绘图在上方】未接通（建议插入横线）
        Err_SelfConnect = -105,//节点下方竖线连接自己（死循环）
        
        Err_FlowPending = -110,  //多个节点相连线，根据节点相连判断出存在二义性流向、逻辑不清（这条错误统一在处理完matrixAnysis后的所有错误规避后进行检查出来）

        Err_FlowCanNotSure = -111, //多个节点相连线，根据节点相连判断出不能确定流向的错误（这条错误统一在matrixAnysis中进行检查出来）

        /*组合异常（真值表有解，但不符合编程规则的错误）*/
        Err_Top2NodeNotComplete = -120, //上面第2行的节点组合不完整（建议补齐上面所有连线）
        Err_Top3NodeNotComplete = -121, //上面第3行的节点组合不完整（建议补齐上面所有连线）
        Err_MidShouldNotAppear = -122, //中（竖）不应存在
        Err_BottomShouldNotAppear = -123, //下（条件）不应存在
        Err_FrameShouldNotAppear = -124, //上方框不应存在
        Err_LeftIsML = -125, //左侧为双母线
        Err_LeftMidIsML = -126, //左侧中部为母线
        Err_LeftBottomIsML = -127, //左侧底部为母线
        Err_NodeAlone = -130, //节点单独输出
        Err_LinkLogicError = -140,//连线逻辑不合法（建议自动调整连线）

        Err_UnknownErr = -9999,
    }

    public partial struct ErrMsg
    {
        /// <summary>
        /// An error code together with the row and column where it applies.
        /// </summary>
        public ErrCode err;
        public int row;
        public int col;
    };

    

    public enum EthFlagType
    {
        /// <summary>
        /// Each flag is its own bit, so a setting combines them, e.g. DHCP | 100M | FULLDUPLEX = 2
        /// + 16 + 32 = 50.
        /// </summary>
        ETH_FLAG_AUTOIP = 1,
        ETH_FLAG_DHCP = 2,
        ETH_FLAG_STATICIP = 4,
        ETH_FLAG_10M = 8,
        ETH_FLAG_100M = 16,
        ETH_FLAG_FULLDUPLEX = 32,
        ETH_FLAG_AUTONEG = 64,
    }

    //扩展中断优先级
    public enum ExtInterPriority
    {
        Low, //低
        Hight, //高
    }

    public enum ExtInterType
    {
        RaiseEdge, //上升沿
        FalleEdge, //掉落沿
        BaseTimer, //基准定时
        PLCopen03, 
    }

    //本接口用于编辑窗体关闭时，编辑节点保存
    public interface IEditNode
    {
        //获取编辑窗体
        WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm();

        string ShowName { get; set; }//节点名称

        //获取节点图标索引
        NodeImageIndex ImageIndex { get; }
    }

    public interface IPassword
    {
        byte[] Password {get; set;}
        //设置密码（转字符串形式）
        void SetPasswordString(string password);
        //当前节点是否有密码
        bool IsPassword { get; }
        //检查密码是否正确
        bool PasswordIsOK(string password);
    }


    //指令的参数类型
    [Serializable]
    public enum InstParamType
    {
        Err = -1,
        Param_None, //无参数
        Param_KNum, //常数 (K)
        Param_F32, //浮点32位（F32）
        Param_Bit, //位（M,y,X,SM)
        Param_Reg, //寄存器（D,SD,R)
        Param_ShiftBit, //偏移位（M,Y,X,SM)
        Param_ShiftWord, //偏移字
        Param_BitofWord,  //字位(Dx.0)
        Param_WordbyBit,  //按位取字（D.b0)
        Param_BitofShiftWord, //偏移字位(Dw.0)
        Param_WordbyShiftBit,//按偏移位取字（Y.b0)
        Param_P, //标号
        Param_Func, //函数名
        Param_Label, //跳转标号
        Param_Lad, //LAD
        /// <summary>
        /// UNKOWN takes Err's value (-1), so numbering starts again from there. OP is 0 like
        /// Param_None, REF_BIT is 1 like Param_KNum, and so on up to Param_Max = 8, which equals
        /// Param_WordbyBit. The help types then run from 9 to 24, so the same number maps to two
        /// names.
        /// </summary>
        UNKOWN = Err, //未知
        OP, //操作数
        REF_BIT, 
        REF_IN16, 
        REF_UINT16, 
        REF_INT24, 
        REF_INT32, 
        REF_LOG, 
        REF_POS, 
        Param_Max,

        //指令帮助（InstructHelpForm）中参数的类型
        BitProperty, //BP
        BitCoil, //BC
        BitOutput, //BO
        BitNegInput, //BN
        BitPosInput, //BD
        BitInput, //BI
        FloatConstant, //FC
        FloatRegister, //F
        Long32HexConstant, //LH
        Long32Constant, //LD
        Long32BitRegister, //LB
        Long32Register, //L
        Int16HexConstant, //WH
        StringConstant, //S
        StationNumber, //SN
        Int16Constant, //W
    }

    //源头枚举
    public enum InterSource
    {
        /// <summary>
        /// Sources are grouped by hundreds per kind. Each ...Max member is one past the last index
        /// of its group (ExtInt5 = 5, ExtIntMax = 6), so a group can be looped from its first
        /// member up to, but not including, its Max.
        /// </summary>
        Empty = -1, //空白
        /*---扩展中断*/
        ExtInt0 = 0, //外部高速中断0
        ExtInt1 = 1, //外部高速中断1
        ExtInt2 = 2, //外部高速中断2
        ExtInt3 = 3, //外部高速中断3
        ExtInt4 = 4, //外部高速中断4
        ExtInt5 = 5, //外部高速中断5
        ExtIntMax = 6,

        /*---定时中断*/
        InterruptTime0 = 100, //内部定时中断0~3
        InterruptTime1 = 101, 
        InterruptTime2 = 102,
        InterruptTime3 = 103,
        InterruptTimeMax = 104,

        /*---以下为高速中断*/
        HighSpeedCount0	= 200, //高速计数0
        HighSpeedCount1 = 201, //高速计数1
        HighSpeedCount2 = 202,//高速计数2
        HighSpeedCount3 = 203,//高速计数3
        HighSpeedCount4 = 204,//高速计数4
        HighSpeedCount5 = 205,//高速计数5
        HighSpeedCountMax = 206,

        /*---PTO中断*/
        PulseOutput0	= 300, //脉冲输出0 

        PulseOutputMax = 301,

        /*----------以下为运动中断------------------*/

        InterruptCanopen = 700,
        InterruptEtherCat = 1000, 
        Max = 1001,
        Specific = 1002, //指定
    };

    [Serializable]
    public class LadLineData
    {
        public LadLineType type;
        public string str;
        public string comment;
        public string region;
        public Instruct[] instructs;
    };

    public enum LadLineType
    {
        None, //空
        Instruct, //指令
        /// <summary>
        /// NORMAL is an alias of Instruct (1), so the two compare equal and STL continues at 2.
        /// </summary>
        NORMAL = Instruct, //普通行
        STL, //顺控
        STLE, //顺控结束
        Label, //标识
        Comment, //注释
        RegionStart, //区域开始
        RegionEnd, //区域结束
        Max,
    }

    public enum Node_Type
    {
        NONE = 0,
        LINE = 1,
        INPUT = 2, //指令类型，对PLC有动作，但不计次数
        OUTPUT = 3, //输出类型，对PLC有动作，并且要计次数
        LABEL = 4, //标识
        COMMENT = 5, //注释
        STL = 6, //顺控开始
        STLE = 7, //顺控结束
        END = 8, //PLC表示扫描一次完成的特殊结束
        REGION = 9, //区域开始
        /// <summary>
        /// Max is 10, and the NODE_ members after it take 11 to 15, which lies above Max. A check
        /// of value &lt; Max therefore excludes them.
        /// </summary>
        Max,
        NODE_ALLONE, //独立单元
        NODE_STA_TOP, //段开始
        NODE_IN_SEG, //段中
        NODE_END_TOP, //段结束(上)
        NODE_END_BOTTOM, //段结束(下)
    }
    

    public enum ProcessType
    {
        None = 0,
        Input_Yes = 1,
        Input_No = 2,
        Output_Yes = 3,
        Output_No = 4,
        /// <summary>
        /// End is 5 and the STLF and STLE members follow at 6 to 8. The group markers then jump to
        /// 100 to 103.
        /// </summary>
        End,

        STLF_Yes,
        STLF_No,
        STLE,
        Or_Group_Start = 100,
        Or_Group_End = 101,
        And_Group_Start = 102,
        And_Group_End = 103,
    }

    public enum ReadWriteMode
    {
        Read = 0x01,
        READONLY = Read, //只读
        Write = 0x02,
        WRITEONLY = Write, //只写
        /// <summary>
        /// ReadWrite is 1 | 2 = 3. READONLY and WRITEONLY share the values of Read and Write, so
        /// ToString may give either name.
        /// </summary>
        ReadWrite = Read | Write,
    }

    public enum ReportMode
    {
        Changed = 0,
        Alway = 1,
        Specific = 2, //指定
    }

    public enum ScanPriority
    {
        Low, //低
        Normal, //正常
        High, //高
    }

    public enum VarFormat
    {
        Bit,
        Short_Dec,
        Short_Uint,
        Dec,
        Uint,
        Float,
        Currency, //当前
    }

    [Serializable]
    public class VariableData : ParamData
    {
        public string name;
        public VarFormat varFormat;
        public MotionController.RegType regType;
        public int address;
        public string comment;
        public int defaultValue;
        public int min;
        public int max;

        /// <summary>
        /// 变量数据文件的后缀
        /// </summary>
        public const string FileSuffix = ".var";

        /// <summary>
        /// 关联的CM变量名
        /// </summary>
        public string CMVarName { get; set; }

        /// <summary>
        /// Format and Comment wrap the public fields varFormat and comment, so both names read and
        /// write the same storage.
        /// </summary>
        public VarFormat Format
        {
            get { return varFormat; }
            set { varFormat = value; }
        }

        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// These string properties have their own storage, apart from the int fields defaultValue,
        /// min and max, so setting one never changes the other.
        /// </summary>
        public string DefaultValue { get; set; }
        public string Min { get; set; }
        public string Max { get; set; }

        /// <summary>
        /// 数值的寄存器文本
        /// </summary>
        public string GetRegXText(int value)
        {
            // Returns the plain decimal text of value, e.g. 100 gives "100".
            return value.ToString();
        }

        public void InitByParamData(ParamData pm)
        {
            // Copies only the six register fields inherited from ParamData. Name, address, format
            // and the variable's other fields stay unchanged.
            type = pm.type;
            reg1 = pm.reg1;
            add1 = pm.add1;
            reg2 = pm.reg2;
            add2 = pm.add2;
            k = pm.k;
        }

        public bool Save(string fileName, bool encry)
        {
            // Serializes this object to the file as XML with no extra known types and returns
            // XMLHelper's result.
            return XMLHelper.XmlSerializeToFile(this, fileName, new System.Type[0]);
        }

        /// <summary>
        /// 文件不存在或不可读时返回null
        /// </summary>
        public static VariableData Load(string fileName)
        {
            // Reads XML in the form written by Save back into a new instance.
            return XMLHelper.XmlDeserializeFromFile<VariableData>(fileName, new System.Type[0]);
        }
    }
}
