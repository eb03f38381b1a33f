/*
 * A singleton that holds data shared by the editors: fixed display strings for data types, the
 * Modbus RTU default template, the instruction help list read lazily from the embedded FuncDic.xml
 * resource, and the current PLC's scan modules.
 */
using System.Collections.Generic;
using MotionController;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;

namespace PLCBuilder
{
    /// <summary>
    /// 当前项目的文档数据：指令帮助表、扫描模块，以及数据类型、寄存器类型的显示文字
    /// </summary>
    public class ProjectDocument
    {
        private static ProjectDocument instance;

        /// <summary>
        /// 数据类型的显示文字，按 PLCBuilder.Doc.DataType 的值排列
        /// </summary>
        public static readonly string[] DataTypeTexts = new string[] {
            "输入X", "输出Y", "辅助继电器M", "M属性", "定时器T", "计数器C", "数据寄存器D", "文件寄存器R",
            "16位字", "32位寄存器", "32位位组", "32位常数", "浮点数", "字符串", "不使用"
        };

        /// <summary>
        /// Modbus RTU模块配置的格式模板：分隔符后依次为站号、波特率、数据位、校验、停止位
        /// </summary>
        public static readonly string StrModbusRTUFormat = ProjectCorePackage.MODBUSRTU_SEPARATOR + "1,9600,8,N,1";

        /// <summary>
        /// 随程序发布的指令帮助表（FuncDic.xml），第一次用到时读入
        /// </summary>
        private InstructHelpList instructList;

        public static ProjectDocument Instance {
            get {
                if (instance == null)
                    instance = new ProjectDocument();
                return instance;
            }
        }

        /// <summary>
        /// 指令帮助表：各分组及其指令
        /// </summary>
        public InstructHelpList InstructList {
            get {
                if (this.instructList == null) {
                    // The resource stream is disposed right after loading. The list is kept, so
                    // later reads do not open the resource again.
                    using (var stream = typeof(ProjectDocument).Assembly.GetManifestResourceStream("FuncDic.xml"))
                        this.instructList = InstructHelpList.Load(stream);
                }
                return this.instructList;
            }
        }

        /// <summary>
        /// 当前项目的扫描模块
        /// </summary>
        public List<ScanModule> ScanModules {
            // Read through on each access, so it follows whichever PLC BuildHelper holds at that
            // moment.
            get { return BuildHelper.Instance.PLC.ScanModuleFuncs; }
        }

        /// <summary>
        /// 寄存器类型的显示文字：软元件用其名称，数据类型用中文
        /// </summary>
        public static string GetRegisterTypeText(RegType regType) {
            // Types with a Chinese label return that label. Any other value falls back to its enum
            // name, for example a value named X gives "X".
            switch (regType) {
                case RegType.B:
                    return "位";
                case RegType.Float:
                    return "浮点";
                case RegType.Long:
                    return "双字";
                case RegType.Short:
                    return "字";
                case RegType.String:
                    return "字符串";
                case RegType.StationNo:
                    return "站号";
            }
            return regType.ToString();
        }
    }
}
