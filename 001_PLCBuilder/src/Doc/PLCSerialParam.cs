using System;
using System.IO.Ports;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 串口通信参数
    /// </summary>
    public class PLCSerialParam
    {
        /// <summary>
        /// 口号
        /// </summary>
        public string portName;

        /// <summary>
        /// 通信协议
        /// PROTOCOL_RIO 0
        /// PROTOCOL_MODBUS 1
        /// PROTOCOL_SXPLC 3
        /// </summary>
        public int protocol;

        /// <summary>
        /// 波特率
        /// </summary>
        public int baudRate;

	    /// <summary>
        /// 校验方式
        /// </summary>
        public Parity parity;

        /// <summary>
        /// 数据位
        /// </summary>
        public int dataBits;

        /// <summary>
        /// 停止位
        /// </summary>
        public StopBits stopBits;

        /// <summary>
        /// 站号
        /// </summary>
        public int stationID;

        /// <summary>
        /// 超时时间
        /// </summary>
        public int timeOut;

        /// <summary>
        /// 重试次数
        /// </summary>
        public int retryTimes;

        /// <summary>
        /// 报文间隔时间
        /// </summary>
        public int transInterTimes;

        /// <summary>
        /// 支持自由协议
        /// </summary>
        public Boolean supportFreeProtocol;

        /// <summary>
        /// 复制参数
        /// </summary>
        public void Copy(PLCSerialParam param)
        {
            this.baudRate = param.baudRate;
            this.dataBits = param.dataBits;
            this.parity = param.parity;
            this.portName = param.portName;
            this.protocol = param.protocol;
            this.retryTimes = param.retryTimes;
            this.stationID = param.stationID;
            this.stopBits = param.stopBits;
            this.timeOut = param.timeOut;
            this.transInterTimes = param.transInterTimes;
            this.supportFreeProtocol = param.supportFreeProtocol;
        }

        public PLCSerialParam()
        { 
        }
    }
}
