using System;
using System.Runtime.InteropServices;

namespace PLCBuilder.Doc
{
    //轴运动曲线类型
    public enum AxisCurveType
    {
        Ladder, //梯形
        S_Curve, //S曲线
        Sin_Cos, //正余弦
        Five_Curve, //五次曲线
    }

    //源代码节点类型
    public enum CODE_TYPE
    {
        NONE, 
        LINE, 
        INS, 
        COMMENT, 
        NORMAL_ON, 
        REGION, 
        /// <summary>
        /// MAX is a count marker, not a node type. Add new kinds before it so loops bounded by MAX
        /// still cover them.
        /// </summary>
        MAX,
    }

    public enum FindDirector
    {
        Up, //从下往上
        Down,  //从上往下
    };

    public enum FindDocument
    {
        Cur,  //当前文档查找
        Opened, //打开的文档查找
        All,  //所有文档查找
    };

    public enum FindPosition
    {
        Start,
        Current,
        End,
    };

    //编辑窗体的通用操作
    public interface IEditForm
    {
        bool Save();
        bool Find();
        bool Redo();
        bool Undo();
        bool Copy();
        bool Cut();
        bool Delete();
        bool Paste();
    }

    public enum MessageType
    {
        Normal,
        Warn,
        Error,
    }

    public enum ParamDataFormat
    {
        Normal, //正常
        Bit, //位
        INT16S,  //short
        INT16U,  //unsigned short
        INT32S,  //int
        INT32U, //unsigned int
        F32,  //float
        None, //无
        F4, //4字节浮点数
        /// <summary>
        /// MAX marks the number of formats, so new formats must go above it.
        /// </summary>
        MAX,
    };

    /// <summary>
    /// Sequential layout with Unicode strings keeps this struct in a fixed field order for
    /// marshalling. ins is stored inline as a 440-char buffer, so at most 439 characters fit before
    /// the terminator.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct InsData_c
    {
        //指令参数结构体最大数
        public const int Param_Max_Num = 10;

        //指令参数各数据路
        public const int Ins_Len_Num = 40;

        //注释的长度
        public const int Comment_Len_Num = 120;

        //执行图节点类型
        public Data.Node_Type nodeType;

        //组合指令时的左右连接线符号
        public Data.CONNECT_TYPE conType;

        //增减复合指令的步长标志
        public int stepNum;

        //指令在复合指令中的当前步
        public int curStep;

        //有没有常驻？   “φ”
        public bool haveNoNode;

        //是不是常驻节点
        public bool isNNode;

        //指令内容
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 440)]
        public string ins;
    }

    //指令图形化编辑框中“表图逻辑态”的4种算法
    public enum InsModeType
    {
        None,
        Normal_On, //常开
        Normal_Off, //常闭
        Rise_Edge, //上升沿
        Traile_Edge, //下降沿
        Output, //线圈（输出）直接输出
        Output_CT, //线圈（输出）计数器计数；
        Less, //”<“比较
        Less_Equal, //”<=”比较
        Equal, //”=”比较
        Greate, //”>”比较
        Greate_Equal, //”>=”比较
        Not_Equal, //“！=”比较
        SET, //输出置位
        RST, //输出复位
        Normal_Out, //线圈带保持（过程输出）
        STL, 
        Label, 

        INV,//取非
        FUNC, //功能指令
    };

    //主题指令中参数配置的5种描述组合
    public enum InsParamSupportType
    {
        None,
        Object, //仅有对象
        ShiftOfObject, //仅有对象及偏移
        BitOfWordObject, //仅有对象及位
        ShiftOfBitWord, //仅有对象及偏移及位
        Max,
    };

    /// <summary>
    /// Copying this struct copies the param array reference only, so both copies share the same
    /// parameter strings.
    /// </summary>
    [Serializable]
    public struct InstructData
    {
        public string cmd;
        public string[] param;
        public bool horLink;
        public bool verLink;
        public int step;
    };

    public enum  InstructType
    {
        None, 
        Input, 
        Output, 
        STL, //顺控
        Label, //跳转标号
        Label_Func, //函数标号
        GCode, //G代码
        Call, //函数调用
        HC, //HC函数
        PDO, //PDO指令
        HORIZONTAL, //单元格：水平连线
        VERTICAL, //单元格：垂直连线
        BLANK, //单元格：空
        CONTINUE, //单元格：延续
        Max,
    };

    //源代码编辑框中的sourceCode节点结构
    public struct LadCode
    {
        public CODE_TYPE nodeType; //节点类型

        public int srcRow; //源文档行
        public int srcCol; //源文档列

        public bool horLink; //水平方向是否有链接
        public bool verLink; //垂直方向是否有链接

        public int curStep; //节点在多针编程指令中当前的step值
    };

    [Serializable]
    public enum LogicType
    {
        Positive,  //按算法执行，不取反（正常逻辑）
        Negative, //按算法执行后，结果取反（负逻辑）
        NONE, //无
    };

    /// <summary>
    /// Values are single bits so options can be combined with | and tested with &amp;.
    /// </summary>
    public enum MatchRegular
    {
        None = 0X01, //无
        WholeWorld = 0X02, //全词匹配
        ReplaceAll = 0X04, //替换
        RegMatch = 0X08, //正则表达式匹配
    };

    public enum MonitorFormat
    {
        Dec, //十进制
        Hex, //十六进制
        Unsigned, //无符号
        Float, //浮点数
        Binary, //二进制
        Bit, //位
        Value, //值
        Oct, //八进制
        Int32, //32位整数
        UInt32, //32位无符号
        Double, //双精度
        TL, //64位
        Byte, //字节
        Word, //字
        DoubleWord, //双字
    }

    public enum MonitorType
    {
        Bit,
        Word,
        DWord,
        Register, //寄存器
        PLCRegister, //PLC寄存器
        Input, //输入
        Output, //输出
        Memory, //存储区
    }

    //左侧项目管理图标数组  --- 注意顺序不能变，需与资源顺序一致
    public enum NodeImageIndex
    {
        Soft,
        Program, //主程序
        Ladder, //梯形图
        Inter_ladder, //中断
        time_ladder, //定时扫描
        high_ladder, //高速扫描
        variable, //存储变量
        c_function, //函数
        Instruct_Sheet, //指令表
        Param, //参数配置
        Comment, //注释
        Algorithm, //模块算法
        Region, //区域
        Stl,  //顺控程序
        DataTracker, //数据跟踪
        Canopen,
        EtherCat,
        Memory, //存储区
        OtherEdit, //其他编辑
        CMLink, //关联变量
    }

    public struct ProcessCode
    {
        public Data.ProcessType type; //节点类型

        public int row; //源文档行
        public int col; //源文档列
        public int yesPos;//如果做条件下一个指令的行
        public int noPos;//如果不做条件下一个指令的行
    };
}
