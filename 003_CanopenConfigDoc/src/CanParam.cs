using System;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// can系统使用的一般参数
    /// </summary>
    [Serializable]
    public class CanParam
    {
        /// <summary>
        /// Defaults used for a new configuration: 1000 kbit/s bus, operational NMT state, 2000 ms sync
        /// and 1000 ms heartbeat.
        /// </summary>
        CanBaudrate m_baudrate = CanBaudrate.Baud_1000K;
        NetMode m_mode = NetMode.OperationalNMTState;

        uint m_sync = 2000;
        uint m_heart = 1000;


        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CanParam()
        {
        }

        /// <summary>
        /// 总线波特率配置值
        /// </summary>
        public CanBaudrate Baudrate
        {
            get { return this.m_baudrate; }
            set { this.m_baudrate = value; }
        }

        /// <summary>
        /// 总线工作模式
        /// </summary>
        public NetMode Mode
        {
            get { return this.m_mode; }
            set { this.m_mode = value; }
        }

        /// <summary>
        /// 总线同步时间:ms
        /// </summary>
        public uint SyncTime
        {
            get { return this.m_sync; }
            set { this.m_sync = value; }
        }

        /// <summary>
        /// 总线心跳检测时间:ms
        /// </summary>
        public uint HeartTime
        {
            get { return this.m_heart; }
            set { this.m_heart = value; }
        }
    }
}
