/*
 * Holds one device type for the current firmware in a shared static field; it is TypePLC until any
 * caller assigns DevType.
 */
using MotionController.Device;

namespace MotionController.firmware
{
    /// <summary>
    /// 当前固件配置
    /// </summary>
    public static class FirmwareConfigInfo
    {
        private static DeviceType devType = DeviceType.TypePLC;

        /// <summary>
        /// 固件所在设备的类型
        /// </summary>
        public static DeviceType DevType
        {
            get { return devType; }
            set { devType = value; }
        }
    }
}
