namespace MotionController.Information
{
    /// <summary>
    /// 控制器常量
    /// </summary>
    public static class Variable
    {
        /// <summary>
        /// PLC通信服务默认端口（Modbus TCP）
        /// </summary>
        public const int SRV_DEFAULT_PORT = 502;

        /// <summary>
        /// MQTT服务器默认端口
        /// </summary>
        public const int MQTT_DEFAULT_PORT = 1883;

        /// <summary>
        /// 提示框标题
        /// </summary>
        public const string SIGN_INFORMATION = "提示";

        /// <summary>
        /// 参数块版本（写在参数块第1字节）
        /// </summary>
        public const int PLC_100_T_VERSION = 141;

        /// <summary>
        /// 从此版本起参数块带 EtherCAT 模式与索引两个字节
        /// </summary>
        public const int PLC_141 = 141;

        /// <summary>
        /// ISP Flash 基地址
        /// </summary>
        public const uint ADDR_ISP_FLASH = 0x40000000;

        /// <summary>
        /// ISP EEPROM 基地址
        /// </summary>
        public const uint ADDR_ISP_EEPROM = 0x40100000;

        /// <summary>
        /// 实轴数
        /// </summary>
        public const int AXIS_NUMBER = 32;

        /// <summary>
        /// 虚轴数
        /// </summary>
        public const int PSEUDO_AXIS_NUMBER = 8;

        /// <summary>
        /// 是否支持EtherCAT
        /// </summary>
        public static bool IsSupportEtherCAT()
        {
            return true;
        }
    }
}
