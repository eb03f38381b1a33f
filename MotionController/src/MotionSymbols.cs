using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace MotionController
{
    /// <summary>
    /// 运动库的符号表：哪些高速计数IO是32位计数器。
    /// The table comes from the controller's motion library; the stand-in controller lists none.
    /// </summary>
    public class MotionDllSymbol
    {
        private static MotionDllSymbol instance;
        private readonly HashSet<uint> highCount32 = new HashSet<uint>();

        public static MotionDllSymbol Instance()
        {
            instance = instance ?? new MotionDllSymbol();
            return instance;
        }

        /// <summary>
        /// 该IO上的高速计数是否为32位
        /// </summary>
        public bool IsHighCount32(uint io)
        {
            return highCount32.Contains(io);
        }
    }

    /// <summary>
    /// 轴控制字中的输出控制位，按Y编号
    /// </summary>
    public enum AxisOperator
    {
        IOCtrl1 = 244,
        IOCtrl2 = 245,
        TouchProbe1Ctrl = 246,
        TouchProbe2Ctrl = 247,
    }

    /// <summary>
    /// 轴参数表
    /// </summary>
    public static class AxisParamInvoker
    {
        private static readonly Dictionary<string, int> paramMap = new Dictionary<string, int>();

        /// <summary>
        /// 重新读取轴参数表（参数名 -> 地址）。
        /// The stand-in controller has no axis parameters, so the map is emptied and nothing is
        /// written to sb.
        /// </summary>
        public static void RefreshParamMap(StringBuilder sb)
        {
            paramMap.Clear();
        }
    }

    /// <summary>
    /// 硬件参数表
    /// </summary>
    public static class HardParamInvoker
    {
        private static readonly Dictionary<string, int> paramMap = new Dictionary<string, int>();

        /// <summary>
        /// 重新读取硬件参数表（stand-in controller: none, the map is emptied）
        /// </summary>
        public static void RefreshParamMap()
        {
            paramMap.Clear();
        }
    }

    /// <summary>
    /// 系统变量组
    /// </summary>
    public class VarDB
    {
        private readonly string name;
        private readonly HashSet<string> vars = new HashSet<string>();

        public VarDB(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// 组中是否有该变量
        /// </summary>
        public bool ExistVar(string varName)
        {
            return varName != null && vars.Contains(varName);
        }
    }

    /// <summary>
    /// 控制器的系统变量：变量组（如 "SystemPLCBasePar"）和变量表。
    /// They come from the controller's library; the stand-in controller has none.
    /// </summary>
    public class VariableFactory
    {
        private static VariableFactory instance;
        private readonly Dictionary<string, VarDB> dbs = new Dictionary<string, VarDB>();

        /// <summary>
        /// 控制器变量表
        /// </summary>
        public ArrayList _variables = new ArrayList();

        public static VariableFactory Instance()
        {
            instance = instance ?? new VariableFactory();
            return instance;
        }

        /// <summary>
        /// 按名称取变量组，没有时为 null
        /// </summary>
        public VarDB TryGetVarDB(string name)
        {
            VarDB db;
            if (name != null && dbs.TryGetValue(name, out db))
                return db;
            return null;
        }
    }
}
