namespace MotionController
{
    /// <summary>
    /// 控制器PLC属性：下载块的区域标志。
    /// </summary>
    public class PLCProp
    {
        /// <summary>
        /// 寄存器平台区
        /// </summary>
        public uint EREGPLAT = 0x0100;

        /// <summary>
        /// 仅SD卡
        /// </summary>
        public uint ESDONLY = 0x0200;

        /// <summary>
        /// SD卡程序区
        /// </summary>
        public uint ESDPROG = 0x0400;
    }
}
