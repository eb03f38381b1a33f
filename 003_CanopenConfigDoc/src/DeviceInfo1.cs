namespace CanopenConfig.Doc
{
    /// <summary>
    /// 网卡设备信息
    /// </summary>
    public class DeviceInfo1
    {
        /// <summary>
        /// 供应商名字
        /// </summary>
        public string VendorName;

        /// <summary>
        /// 供应商编号
        /// </summary>
        public uint VendorNumber;

        /// <summary>
        /// 设备名称
        /// </summary>
        public string ProductName;

        /// <summary>
        /// 设备类型代码
        /// </summary>
        public uint ProductNumber;

        /// <summary>
        /// 产品版本号
        /// </summary>
        public uint RevisionNumber;

        /// <summary>
        /// 订货编号
        /// </summary>
        public int OrderCode;

        /// <summary>
        /// 支持波特率10
        /// </summary>
        public bool BaudRate_10;

        /// <summary>
        /// 支持波特率20
        /// </summary>
        public bool BaudRate_20;

        /// <summary>
        /// 支持波特率50
        /// </summary>
        public bool BaudRate_50;

        /// <summary>
        /// 支持波特率125
        /// </summary>
        public bool BaudRate_125;

        /// <summary>
        /// 支持波特率250
        /// </summary>
        public bool BaudRate_250;

        /// <summary>
        /// 支持波特率500
        /// </summary>
        public bool BaudRate_500;

        /// <summary>
        /// 支持波特率800
        /// </summary>
        public bool BaudRate_800;

        /// <summary>
        /// 支持波特率1000
        /// </summary>
        public bool BaudRate_1000;

        /// <summary>
        /// 简单启动主节点模式
        /// </summary>
        public bool SimpleBootUpMaster;

        /// <summary>
        /// 简单启动从节点模式
        /// </summary>
        public bool SimpleBootUpSlave;

        /// <summary>
        /// 颗粒度
        /// </summary>
        public int Granularity;

        /// <summary>
        /// 数据通道的动态硬件设置是否被允许
        /// </summary>
        public bool DynamicChannelsSupported;

        /// <summary>
        /// 和PDO通道相似的紧凑形式简化了映射和通信参数对象
        /// </summary>
        public int CompactPDO;

        /// <summary>
        /// 该设备支持有效的多重PDO的注射，以及支持一个同步信号尽可能多的引导
        /// </summary>
        public bool GroupMessaging;

        /// <summary>
        /// 接收端子对象最大数量
        /// </summary>
        public int NrOfRXPDO;

        /// <summary>
        /// 发送端子对象最大数量
        /// </summary>
        public int NrOfTXPDO;

        /// <summary>
        /// LSS协议支持的情况
        /// </summary>
        public bool LSS_Supported;

        /// <summary>
        /// 默认构造
        /// </summary>
        public DeviceInfo1()
        {
        }
    }
}
