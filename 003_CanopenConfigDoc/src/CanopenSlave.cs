using System;
using System.Xml.Serialization;
using libEDSsharp;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using MotionController;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 实现canopen的子从节点设备，该类设备通过配置产生的branch设备产生，
    /// 对应于每一个branch网络，可以定义最多127个c从节点设备
    /// </summary>
    [Serializable]
    public class CanopenSlave : CanopenDev
    {
        /// <summary>
        /// 从节点设备ID的取值范围
        /// </summary>
        public enum NodeIdLimit
        {
            /// <summary>
            /// 从节点设备ID最小值
            /// </summary>
            ID_MIN = 1,
            /// <summary>
            /// 从节点设备ID最大值
            /// </summary>
            ID_MAX = 127
        }

        /// <summary>
        /// Valid slave IDs run from NodeIdLimit.ID_MIN to ID_MAX, that is 1 to 127; 0 means not yet
        /// assigned.
        /// </summary>
        int m_nNodeID = 0;

        string m_sEdsFileName = "";
        string m_sShowingName = "";

        uint m_consumerHeartbeatTime = 0;
        
        //producerheartbeattime
        uint m_producerHeartbeatTime = 0;

        /// <summary>
        /// 实际实现信号熔断检查的方式是通过consumer heartbit time来实现，时间间隔是通过数据字典中指定的方式来实现
        /// </summary>
        uint nMasterConsumerHeartbitTime = 0x014c0010;

        /// <summary>
        /// 可设置是否可利用的地址
        /// </summary>
        int m_enableAddress = -1;

        bool m_enable = false;

        /// <summary>
        /// 可设置工作模式的寄存器地址
        /// </summary>
        int m_modeAddress = -1;

        /// <summary>
        /// Not serialized, as EdsFile carries XmlIgnore; it has to be reloaded from EdsFileName
        /// after the configuration is read back.
        /// </summary>
        Eds m_edsFile = null;

        List<SDOConfigItem> m_SdoCfgItems = new List<SDOConfigItem>();

        List<PDOItem> m_pdoMapItems = new List<PDOItem>();

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CanopenSlave()
        {
        }

        /// <summary>
        /// 带EDS文件名称的构造函数
        /// </summary>
        /// <param name="edsName">EDS文件名</param>
        public CanopenSlave(string edsName)
        {
        }

        /// <summary>
        /// 设备节点ID
        /// </summary>
        public override int NodeID
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// EDS电子数据单文件名
        /// </summary>
        public string EdsFileName
        {
            get
            {
                // The getter returns null rather than the stored name, so whatever is written is
                // not read back through this property.
                return null;
            }
            set
            {
                m_sEdsFileName = value;
            }
        }

        /// <summary>
        /// 界面显示的名称
        /// </summary>
        public string ShowName
        {
            get
            {
                return null;
            }
            set
            {
                m_sShowingName = value;
            }
        }

        /// <summary>
        /// 超时检测时间设定<br/>
        ///该参数用于检测和其他从节点之间的心跳情况，判断状态
        /// </summary>
        public uint ConsumerHeartbeatTime
        {
            get
            {
                // The getter returns 0 rather than the stored value, so a set value is not visible
                // through this property.
                return 0;
            }
            set
            {
                m_consumerHeartbeatTime = value;
            }
        }

        /// <summary>
        /// 主动通告时间
        /// </summary>
        public uint ProducerHeartbeatTime
        {
            get
            {
                return 0;
            }
            set
            {
                m_producerHeartbeatTime = value;
            }
        }

        /// <summary>
        /// 检查IPM节点触发时间
        /// </summary>
        public uint MasterConsumerHeartbeatTime
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 使能寄存器地址
        /// </summary>
        public int EnableAddress
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 设备是否被使能了
        /// </summary>
        public bool IsEnable
        {
            get
            {
                // Always reports the slave as enabled, whatever was set.
                return true;
            }
            set
            {
                m_enable = value;
            }
        }

        /// <summary>
        /// 工作模式寄存器地址
        /// </summary>
        public int ModeAddress
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// canopen设备的电子数据文件对象
        /// </summary>
        [XmlIgnoreAttribute]
        public Eds EdsFile
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// 该从节点所配置的SDO属性列表
        /// </summary>
        public List<SDOConfigItem> SdoCfgItems
        {
            get
            {
                // Returns null rather than the list, so callers must check before iterating.
                return null;
            }
            set
            {
                m_SdoCfgItems = value;
            }
        }

        /// <summary>
        /// PDO映射配置列表
        /// </summary>
        public List<PDOItem> PdoMapItems
        {
            get
            {
                // Returns null rather than the list, so callers must check before iterating.
                return null;
            }
            set
            {
                m_pdoMapItems = value;
            }
        }

        /// <summary>
        /// 根据cobID号获取对应PDO对象
        /// </summary>
        /// <param name="cobID">cobid号，以7位二进制方式进行表示</param>
        /// <returns>映射对象
        /// null如果发生了错误</returns>
        public PDOItem GetPDO(int cobID)
        {
            return null;
        }

        /// <summary>
        /// 加载并第一次定义PDO映射
        /// </summary>
        public void AddDefaultPDOMap()
        {
        }

        /// <summary>
        /// 定义要检索的映射对象
        /// </summary>
        /// <param name="cobID">cobid号:10bit:7bit + 3bit</param>
        /// <param name="mapIndex">返回PDO映射实例:所进行的映射</param>
        /// <returns>映射对象</returns>
        private PDOItem FindPDOMap(int cobID, ref int mapIndex)
        {
            return null;
        }

        /// <summary>
        /// 分析eds文件里面定义的默认值
        /// </summary>
        /// <param name="index">索引ID</param>
        /// <param name="subIndex">子索引ID</param>
        /// <returns>一个32位的值</returns>
        public uint ReadEdsDefValue(int index, int subIndex)
        {
            // Without a loaded EDS file the default is taken as 0, the same result as an entry
            // that is missing.
            if (this.EdsFile == null) return 0;

            return 0;
        }

        /// <summary>
        /// 向节点增加映射
        /// </summary>
        /// <param name="cobID">索引号</param>
        public PDOItem AddPDOMap(int cobID)
        {
            return null;
        }

        /// <summary>
        /// 试图从EDS文件获取索引值的数据长度信息
        /// </summary>
        /// <param name="cobID">索引号</param>
        /// <param name="subID">子索引号</param>
        /// <returns>实际长度</returns>
        public int GetSDOItemDataLen(int cobID, int subID)
        {
            return 0;
        }

        /// <summary>
        /// SDO配置存储
        /// </summary>
        /// <param name="cobID">索引</param>
        /// <param name="subID">子索引</param>
        /// <param name="val">IPM读写寄存器地址和数据表示形式|SSSXXXX<br/>
        /// |RPMssssaaaa<br/>
        /// |WPMssssaaaa。
        /// </param>
        /// <param name="msg">异常情况会生成一些消息返回</param>
        /// <returns>设备所支持的情况下，增加映射的数量
        /// -1表示数据越界
        /// </returns>
        public int AddSDOConfig(int cobID, int subID, string val, ref string msg)
        {
            // Always returns 0, never the -1 out-of-range result described above, and leaves msg
            // untouched.
            int t = 0;
            t = 0;

            return t;
        }

        /// <summary>
        /// 创建一个该节点的以详细字符串表示的实例复件
        /// </summary>
        public override CanopenDev CreateInstance()
        {
            return null;
        }

        /// <summary>
        /// 节点设备类型
        /// </summary>
        public override CanopenDevType DevType
        {
            get { return CanopenDevType.CanopenSlaveDev; }
        }

        /// <summary>
        /// 处理自定义控件的绘制
        /// </summary>
        /// <param name="gp">对象绘画的设备对象指针</param>
        public override void Draw(Graphics gp)
        {
        }

        /// <summary>
        /// 对象属性页面被点击触发后进行该对象子属性初始化及值灌输
        /// </summary>
        /// <returns>true修改了属性
        /// false没有修改属性
        /// </returns>
        public override bool OnProperty()
        {
            // Returning true tells the caller properties changed and the document should be marked
            // modified.
            return 
true;
        }

        /// <summary>
        /// 复制指定的CAN SLAVE节点对象的子属性值
        /// </summary>
        /// <param name="src">源对象参考指针</param>
        /// <returns>true复制成功
        /// false复制失败
        /// </returns>
        public bool Copy(CanopenSlave src)
        {
            return 
true;
        }
    }
}
