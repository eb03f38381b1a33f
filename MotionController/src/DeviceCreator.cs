using System.Collections.Generic;

namespace MotionController
{
    /// <summary>
    /// 寄存器设备登记表：每个键名一个设备实例，第一次取时创建。
    /// </summary>
    public class DeviceCreator
    {
        private readonly Dictionary<string, Register> devices = new Dictionary<string, Register>();

        /// <summary>
        /// 取键名对应的设备，如 GetDevice&lt;Variables&gt;("VAR")；同一键名总是同一实例。
        /// A key already holding a device of another type gives null.
        /// </summary>
        public T GetDevice<T>(string key) where T : Register, new()
        {
            Register reg;
            lock (devices)
            {
                if (!devices.TryGetValue(key, out reg))
                {
                    reg = new T();
                    devices.Add(key, reg);
                }
            }
            return reg as T;
        }
    }

    /// <summary>
    /// 寄存器说明
    /// </summary>
    public static class input
    {
        /// <summary>
        /// 寄存器的说明文本。Remarks come from the controller's register description table; the
        /// stand-in controller has none, so every register reads as empty (the caller then shows
        /// the register's own name).
        /// </summary>
        public static string GetRegRemark(RegisterSeg seg, int address)
        {
            return string.Empty;
        }
    }
}
