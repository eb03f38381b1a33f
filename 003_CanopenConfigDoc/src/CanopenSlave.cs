/*
 * Models one CANopen slave node: its node ID, the EDS file name it is built from, and the SDO
 * writes and PDO maps configured for it. The parsed EDS is loaded on first use through the shared
 * CanopenHelper cache. After that it answers the lookups: AddDefaultPDOMap scans it for mapping
 * objects, ReadEdsDefValue resolves default values, and GetSDOItemDataLen supplies the byte width
 * that AddSDOConfig uses to range-check a value before storing it. A repeated AddSDOConfig for the
 * same index and subindex replaces the earlier entry, and AddPDOMap reuses an existing PDOItem
 * with the same index.
 */
using System;
using System.Xml.Serialization;
using libEDSsharp;
using System.Collections.Generic;
using System.Drawing;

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
        /// Starts at 0 and is stored as given. NodeIdLimit states the 1 to 127 range, and
        /// ReadEdsDefValue adds this value to "$NODEID" defaults.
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
        /// Null until EdsFile is first read, and it stays null when loading fails, so each later
        /// read tries again.
        /// </summary>
        Eds m_edsFile = null;

        /// <summary>
        /// When filled through AddSDOConfig, this holds at most one entry per index and subindex
        /// pair. The setter replaces the whole list.
        /// </summary>
        List<SDOConfigItem> m_SdoCfgItems = new List<SDOConfigItem>();

        /// <summary>
        /// When filled through AddPDOMap, this holds one PDOItem per index.
        /// </summary>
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
            // Only the name is kept here; the EDS itself is not parsed until EdsFile is read.
            m_sEdsFileName = edsName;
        }

        /// <summary>
        /// 设备节点ID
        /// </summary>
        public override int NodeID
        {
            get
            {
                return m_nNodeID;
            }
            set
            {
                m_nNodeID = value;
            }
        }

        /// <summary>
        /// EDS电子数据单文件名
        /// </summary>
        public string EdsFileName
        {
            get
            {
                return m_sEdsFileName;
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
                // Loaded on first use from EdsFileName ("Key:file") through CanopenHelper.getEds.
                if (m_edsFile == null)
                {
                    // A null result, from a missing or unreadable file, leaves the field null, so
                    // the next read calls getEds again.
                    m_edsFile = CanopenHelper.Instance.getEds(m_sEdsFileName);
                }
                return m_edsFile;
            }
        }

        /// <summary>
        /// 该从节点EDS中SDO条目查找的起点
        /// </summary>
        [XmlIgnoreAttribute]
        public SDOItem SdoParent
        {
            get
            {
                // Each read builds a new SDOItem over this node's EDS, so callers do not share one
                // instance.
                return new SDOItem(this.EdsFile, null);
            }
        }

        /// <summary>
        /// 该从节点所配置的SDO属性列表
        /// </summary>
        public List<SDOConfigItem> SdoCfgItems
        {
            get
            {
                return m_SdoCfgItems;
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
                return m_pdoMapItems;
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
            int mapIndex = 0;
            // The list position is discarded. The result is null when no PDOItem with this index
            // has been added.
            return FindPDOMap(cobID, ref mapIndex);
        }

        /// <summary>
        /// 加载并第一次定义PDO映射
        /// </summary>
        public void AddDefaultPDOMap()
        {
            // Without a loaded EDS, no maps are added.
            if (this.EdsFile == null) return;

            //RPDO映射参数0x1600~0x17FF,TPDO映射参数0x1A00~0x1BFF
            foreach (int start in new int[] { 0x1600, 0x1A00 })
            {
                // Each base covers 512 indices. An index is taken only if the EDS defines its
                // subindex 0; for example, an EDS that defines just 0x1600 and 0x1A00 yields two
                // PDOItems.
                for (int cobID = start; cobID < start + 0x200; cobID++)
                {
                    if (this.EdsFile.GetItem(cobID, 0) == null) continue;
                    // The counter is reset for each index, and its result is not read here.
                    int add = 0;
                    // AddPDOMap returns an existing item for a repeated index, so a second call
                    // adds no duplicates, but AddDefaultPDOMapping still runs again on that item.
                    AddPDOMap(cobID).AddDefaultPDOMapping(this, ref add);
                }
            }
        }

        /// <summary>
        /// 定义要检索的映射对象
        /// </summary>
        /// <param name="cobID">cobid号:10bit:7bit + 3bit</param>
        /// <param name="mapIndex">返回PDO映射实例:所进行的映射</param>
        /// <returns>映射对象</returns>
        private PDOItem FindPDOMap(int cobID, ref int mapIndex)
        {
            // FindIndex gives -1 when nothing matches, and the ternary turns that into null. Only
            // the first match is returned.
            mapIndex = m_pdoMapItems.FindIndex(pdo => pdo.Index == cobID);
            return mapIndex < 0 ? null : m_pdoMapItems[mapIndex];
        }

        /// <summary>
        /// 分析eds文件里面定义的默认值
        /// </summary>
        /// <param name="index">索引ID</param>
        /// <param name="subIndex">子索引ID</param>
        /// <returns>一个32位的值</returns>
        public uint ReadEdsDefValue(int index, int subIndex)
        {
            // Returns 0 when the EDS is missing, when the entry is absent and when it has no
            // default, the same value as a real default of 0.
            if (this.EdsFile == null) return 0;

            CanopenObjItem item = this.EdsFile.GetItem(index, subIndex);
            if (item == null || string.IsNullOrEmpty(item.DefaultValue)) return 0;

            //默认值可以是$NODEID+偏移
            string s = item.DefaultValue.Trim();
            uint node = 0;
            // The prefix test ignores case. For example, with NodeID 5 the default "$NODEID + 384"
            // becomes " + 384", is trimmed to "384", and the result is 5 + 384 = 389. A bare
            // "$NODEID" returns the node ID alone.
            if (s.StartsWith("$NODEID", StringComparison.OrdinalIgnoreCase))
            {
                node = (uint)this.NodeID;
                s = s.Substring(7).TrimStart('+', ' ');
            }
            // The 64-bit result of ParseNumber is cast to uint and added without an overflow
            // check, so only the low 32 bits are kept.
            return s.Length == 0 ? node : node + (uint)EDSsharp.ParseNumber(s);
        }

        /// <summary>
        /// 向节点增加映射
        /// </summary>
        /// <param name="cobID">索引号</param>
        public PDOItem AddPDOMap(int cobID)
        {
            int mapIndex = 0;
            PDOItem pdo = FindPDOMap(cobID, ref mapIndex);
            // Get-or-create: an existing item for this index is returned unchanged, otherwise a
            // new one is appended, so the caller always holds the list's own instance.
            if (pdo == null)
            {
                pdo = new PDOItem(cobID);
                m_pdoMapItems.Add(pdo);
            }
            return pdo;
        }

        /// <summary>
        /// 试图从EDS文件获取索引值的数据长度信息
        /// </summary>
        /// <param name="cobID">索引号</param>
        /// <param name="subID">子索引号</param>
        /// <returns>实际长度</returns>
        public int GetSDOItemDataLen(int cobID, int subID)
        {
            // A result of 0 doubles as "no such object", and AddSDOConfig relies on that.
            CanopenObjItem item = this.EdsFile == null ? null : this.EdsFile.GetItem(cobID, subID);
            if (item == null) return 0;

            // These are the CANopen sizes in bytes for each fixed-width type.
            switch (item.DataType)
            {
                case DataType.Boolean:
                case DataType.Integer8:
                case DataType.Unsigned8:
                    return 1;
                case DataType.Integer16:
                case DataType.Unsigned16:
                    return 2;
                case DataType.Integer24:
                case DataType.Unsigned24:
                    return 3;
                case DataType.Integer32:
                case DataType.Unsigned32:
                case DataType.Real32:
                    return 4;
                case DataType.Unsigned40:
                    return 5;
                case DataType.TimeOfDay:
                case DataType.TimeDifference:
                    return 6;
                case DataType.Integer64:
                case DataType.Unsigned64:
                case DataType.Real64:
                    return 8;
                default:
                    // Other types, such as strings and Domain, fall back to the character length
                    // of the EDS default; for example, a default of "ABCD" gives 4. An empty or
                    // missing default gives 0, which AddSDOConfig reports as a missing object.
                    return item.DefaultValue == null ? 0 : item.DefaultValue.Length;
            }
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
            int len = GetSDOItemDataLen(cobID, subID);
            // Nothing is stored in this case. The caller gets 0 and a message naming the index and
            // subindex in hex.
            if (len == 0)
            {
                msg = string.Format("EDS中没有对象{0:X4}sub{1:X}", cobID, subID);
                return 0;
            }

            string outStr = val;
            // This returns true only for a "|RPM…" or "|WPM…" string, which it rewrites into
            // four-digit form ("|RPM5" becomes "|RPM0005") and which skips the range check. Any
            // other value stays unchanged and is checked as a number.
            if (!CanopenHelper.Instance.AnalyseRegisterOrNumber(val, ref outStr))
            {
                //简单数字:检查取值范围和数据长度
                CanopenObjItem item = this.EdsFile.GetItem(cobID, subID);
                long v = EDSsharp.ParseNumber(outStr);
                // The EDS limits apply only when LowLimit and HighLimit differ. An entry with
                // neither set reads both as 0, so it gets the width check alone.
                bool outLimit = item.LowLimit != item.HighLimit && (v < item.LowLimit || v > item.HighLimit);
                // For len 1 the accepted range is -128 to 255, so 256 or -129 returns -1. An
                // 8-byte value skips the width check because 1L << 64 cannot be formed.
                if (outLimit || (len < 8 && (v >= (1L << (len * 8)) || v < -(1L << (len * 8 - 1)))))
                {
                    msg = string.Format("对象{0:X4}sub{1:X}的值{2}越界", cobID, subID, val);
                    return -1;
                }
            }

            // Any earlier value for the same index and subindex is dropped before the new one is
            // added, so the pair stays unique. Register strings are stored in their normalised
            // form.
            m_SdoCfgItems.RemoveAll(item => item.CobID == cobID && item.SubID == subID);
            m_SdoCfgItems.Add(new SDOConfigItem(cobID, subID, len, outStr));

            // Counts the one entry added.
            return 1;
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
