/*
 * Turns register kinds into controller key names, builds soft-register and display names from
 * them, and forwards text commands to one shared controller device. All three write methods hand
 * the command unchanged to Send on that device, so setting Device redirects every later command
 * from any caller.
 */
namespace MotionController
{
    /// <summary>
    /// 控制器（CM）配置通道：按寄存器区取键名和软元件名，并把文本命令发给控制器。
    /// The controller is reached through CMConfig.Device, the in-memory MotionDevice stand-in.
    /// </summary>
    public static class CMConfig
    {
        private static MotionDevice device = new MotionDevice("CM");

        /// <summary>
        /// 命令发往的控制器
        /// </summary>
        public static MotionDevice Device
        {
            get { return device; }
            // The field is static and shared; a new value applies to the next write from every
            // caller.
            set { device = value; }
        }

        /// <summary>
        /// 寄存器区在控制器中的键名，与 Register 设备的键名相同（如 Flag 为 "FLAG"）。
        /// </summary>
        public static string Key(RegType reg)
        {
            switch (reg)
            {
                case RegType.Variable: return "VAR";
                case RegType.Flag: return "FLAG";
                case RegType.Compensation: return "COMP";
                case RegType.Param: return "PARAM";
                case RegType.InputPin: return "INPUT";
                case RegType.OutputPin: return "OUTPUT";
                case RegType.DIPin: return "DI";
                case RegType.DOPin: return "DO";
                case RegType.LogicIn: return "LI";
                case RegType.LogicOut: return "LO";
                case RegType.AxisState: return "AXIS";
                case RegType.TableParam: return "TABLE";
                case RegType.EncPos: return "ENCPOS";
            }
            // Kinds without a case here (X, Y, D and the other soft elements) take their prefix
            // from RegTypeMap instead.
            return RegTypeMap.Prefix(reg);
        }

        /// <summary>
        /// 控制器中的软元件名：键名加地址，如 (Flag, 3) 得 "FLAG3"。
        /// </summary>
        public static string GetSoftRegName(RegType reg, int address)
        {
            // For example, (Param, 12) gives "PARAM" + "12" = "PARAM12".
            return Key(reg) + address.ToString();
        }

        /// <summary>
        /// 寄存器的显示文本，如 (X, 12) 得 "X12"。
        /// </summary>
        public static string GetValueString(RegType reg, int address)
        {
            string s = address.ToString();
            // Starts from the bare address digits; the name is whatever MakeRegName leaves in s
            // through the ref parameter.
            RegTypeMap.MakeRegName(reg, ref s);
            return s;
        }

        /// <summary>
        /// 写命令到PLC
        /// </summary>
        public static bool WriteToPLC(string cmd)
        {
            // The result is Send's own success flag.
            return device.Send(cmd);
        }

        /// <summary>
        /// 写命令到控制器
        /// </summary>
        public static bool Write2CM(string cmd)
        {
            return device.Send(cmd);
        }

        /// <summary>
        /// 写完整命令到PLC
        /// </summary>
        public static bool WriteToPLCFULL(string cmd)
        {
            return device.Send(cmd);
        }
    }
}
