using System.Xml.Serialization;
using System.Net;

namespace PLCBuilder.Doc {
    public class EthParam {
        /// <summary>
        /// 本地IP地址
        /// </summary>
        public string IP;
        /// <summary>
        /// 网关
        /// </summary>
        public string GateWay;
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string Mask;
        /// <summary>
        /// 标志,是否允许使用DHCP动态参数交换
        /// </summary>
        public int Flag;
        /// <summary>
        /// 网络协议
        /// </summary>
        public EthProtocol Protocol;
        /// <summary>
        /// 广播时间单位ms
        /// </summary>
		public ushort BroadDelay;
        
        /// <summary>
        /// 发送间隔 单位ms
        /// </summary>
        public ushort TxDelay;
        ///<summary> 
        /// 发送不成功重复发送次数
        /// </summary>
        public ushort Retry;
        /// <summary>
        /// 是否进行超时检测
        /// </summary>
		public ushort CommuStat;
        /// <summary>
        /// 超时状态开始时间
        /// </summary>
		public ushort CommuStatStart;

        /// <summary>
        /// 服务器的站号
        /// </summary>
		public ushort SlaveStation;
        /// <summary>
        /// 在PLCListPath对应的文件中的行号
        /// </summary>
		public int PlcServer;

        /// <summary>
        /// 在MqttPath对应的文件中的行号
        /// </summary>
		public int MqttServer;
        /// <summary>
        /// 备用
        /// </summary>
        [XmlIgnore]
        public byte[] Res;

        /// <summary>
        /// const fields are never serialized anyway; this is the fixed string length for a server
        /// entry.
        /// </summary>
        [XmlIgnore]
        public const int Server_String_Len = 40;
        public EthParam() {
        }

        /// <summary>
        /// IP 转换为 整型值
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public static uint IP2Value(string ip) {
            IPAddress ipAddress = IPAddress.Parse(ip);
            return (uint)IPAddress.NetworkToHostOrder((int)ipAddress.Address);
        }

        /// <summary>
        /// IPAddress takes the value in network byte order, so the host-order value of IP2Value is
        /// turned back first.
        /// </summary>
        public static string Value2IP(uint v) {
            IPAddress ipAddress = new IPAddress((uint)IPAddress.HostToNetworkOrder((int)v));
            return ipAddress.ToString();
        }

        /// <summary>
        /// IP整型转换为IP地址
        /// </summary>
        /// <param name="byIP"></param>
        /// <param name="nIP"></param>
        /// <returns></returns>
        public static string Value2IP(byte[] byIP, uint nIP) {
            return ((nIP >> 24) & 255).ToString()
                + "." + ((nIP >> 16) & 255).ToString()
                + "." + ((nIP >> 8) & 255).ToString()
                + "." + ((nIP >> 0) & 255).ToString();
        }
    }
}
