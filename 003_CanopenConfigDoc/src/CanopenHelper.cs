using System;
using MotionController;
using libEDSsharp;
using System.Windows.Forms;
using System.Collections;

#pragma warning disable 1591
namespace CanopenConfig.Doc
{
    /// <summary>
    /// CAN bus配置工具软件的辅助类，主要实现了can转485资源的配置<br/>
    ///支持canopen协议(PDO/SDO映射功能)、直接模式配置<br/>
    ///虚拟的设备文件使用在SDO/PDO配置时没有现实的物理设备的情况下<br/>
    /// </summary>
    public class CanopenHelper
    {
        /// <summary>
        /// Lazily created on first read of Instance; the check and assignment are not locked, so
        /// two threads reading Instance at once could each build a helper.
        /// </summary>
        private static CanopenHelper instance = null;

        private Canopen m_protocol;

        private bool m_IsChanged;

        /// <summary>
        /// Cache of parsed EDS objects keyed by the text before the colon in a slave name; getEds
        /// reads and adds to it, and LoadEds also keeps a matching file under its product name.
        /// </summary>
        private System.Collections.Hashtable m_All_Eds_Files =
            new System.Collections.Hashtable();

        MotionDevice m_Motion = null;

        /// <summary>
        /// 单件实例
        /// </summary>
        public static CanopenHelper Instance
        {
            get
            {
                // The constructor is private, so this is the only place an instance is made.
                if (instance == null)
                {
                    instance = new CanopenHelper();
                }
                return instance;
            }
        }

        /// <summary>
        /// 构造器定义
        /// </summary>
        private CanopenHelper()
        {
        }

        /// <summary>
        /// canopen协议定义
        /// </summary>
        public Canopen CanOpenProtocol
        {
            get
            {
                return this.m_protocol;
            }
            set
            {
                this.m_protocol = value;
            }
        }

        /// <summary>
        /// 设备配置数据是否已经改变了
        /// </summary>
        public bool IsChanged
        {
            get
            {
                return this.m_IsChanged;
            }
            set
            {
                this.m_IsChanged = value;
            }
        }

        /// <summary>
        /// 通过从节点的名称获取对应的eds文件配置
        /// </summary>
        /// <param name="name">名称</param>
        /// <returns>EDS对象</returns>
        public Eds getEds(string name)
        {
            string fullName = name;
            //冒号的左边部分才是有效的
            int pos = name.IndexOf(":");
            // A name with no colon is used whole as the key; with several colons only the text
            // before the first one counts, e.g. "DevA:x:y" looks up "DevA".
            if (pos > -1)
            {
                name = name.Substring(0, pos);
            }

            // Returns null for a stored value that is not an Eds, because of the "as" cast; an
            // unknown key loads the file through LoadEds and keeps it for the next call.
            if (m_All_Eds_Files.ContainsKey(name))
            {
                return m_All_Eds_Files[name] as Eds;
            }
            else{
                Eds eds = LoadEds(fullName);
                if (eds != null)
                {
                    m_All_Eds_Files[name] = eds;
                }
                return eds;
            }
        }

        /// <summary>
        /// 输入的eds文件不存在的情况下，会根据文件名来进行分析匹配设备
        /// </summary>
        /// <param name="name">指定的eds名称</param>
        /// <returns>Eds对象</returns>
        private Eds LoadEds(string name)
        {
            // Unlike getEds, this keeps the part after the first colon, which names the file, e.g.
            // "DevA:drive1" loads "eds\drive1.eds" under the start-up folder.
            int pos = name.IndexOf(":");
            if (pos > -1)
            {
                name = name.Substring(pos + 1, name.Length - pos - 1);
            }

            try
            {
                string eds_path = Base_Helper.StartUpPath + "eds\\" + name + ".eds";
                // A missing or unreadable file surfaces as an exception caught below, and the
                // method then returns null.
                Eds eds = new Eds(eds_path);

                // A file matching one already cached is also kept under its product name; a file
                // matching none is returned as it is.
                IEnumerator ie = this.m_All_Eds_Files.Values.GetEnumerator();
                while (ie.MoveNext())
                {
                    Eds cached = ie.Current as Eds;
                    // Every compared field must be equal, version, product name and number and
                    // each baud-rate flag, or the next cached entry is tried.
                    if (eds.FileInfo.EDSVersion.ToString() != cached.FileInfo.EDSVersion.ToString())
                    {
                        continue;
                    }
                    if (eds.DeviceInfo.ProductName != cached.DeviceInfo.ProductName)
                    {
                        continue;
                    }
                    if (eds.DeviceInfo.ProductNumber != cached.DeviceInfo.ProductNumber)
                    {
                        continue;
                    }
                    if (eds.DeviceInfo.BaudRate_1000 != cached.DeviceInfo.BaudRate_1000)
                    {
                        continue;
                    }
                    if (eds.DeviceInfo.BaudRate_800 != cached.DeviceInfo.BaudRate_800)
                    {
                        continue;
                    }
					if (eds.DeviceInfo.BaudRate_500 != cached.DeviceInfo.BaudRate_500)
					{
						continue;
					}
					if (eds.DeviceInfo.BaudRate_250 != cached.DeviceInfo.BaudRate_250)
					{
						continue;
					}
					if (eds.DeviceInfo.BaudRate_125 != cached.DeviceInfo.BaudRate_125)
					{
						continue;
					}
					if (eds.DeviceInfo.BaudRate_50 != cached.DeviceInfo.BaudRate_50)
					{
						continue;
					}
					if (eds.DeviceInfo.BaudRate_20 != cached.DeviceInfo.BaudRate_20)
					{
						continue;
					}
					if (eds.DeviceInfo.BaudRate_10 != cached.DeviceInfo.BaudRate_10)
					{
						continue;
					}
					if (eds.DeviceInfo.ProductNumber != cached.DeviceInfo.ProductNumber)
					{
						continue;
					}
					if (eds.DeviceInfo.ProductName != cached.DeviceInfo.ProductName)
					{
						continue;
					}
					this.m_All_Eds_Files[eds.DeviceInfo.ProductName] = eds;
					return eds;
                }
                return eds;
            }
            catch (Exception e)
            {
                Base_Helper.PrintExceptionNoThrow(e);
            }
            return null;
        }

        /// <summary>
        /// 所连接的motion controller
        /// </summary>
		public MotionDevice Motion 
		{ 
            get{ return this.m_Motion;}
            set{ this.m_Motion = value;}
		}

        /// <summary>
        /// 地址寄存器到描述字符串
        /// </summary>
        /// <param name="reg">寄存器类型<br/>
        /// RPM读寄存器<br/>
        /// WPM写寄存器
        /// </param>
        /// <param name="address">寄存器地址索引</param>
        /// <returns>字符串</returns>
        public string Reg2String(RegType reg,int address)
        {
            // Builds the form "|RPM0305" or "|WPM0305", the address in four digits as
            // AnalyseRegisterOrNumber reads it; any RegType other than RegRPM is written as WPM.
            string text;

            {
                text = "|";
                text += reg == RegType.RegRPM?"RPM":"WPM";
                text += address.ToString("D4");
            }
            return text;
        }

        /// <summary>
        /// 分析寄存器表达式或者简单数字表达式<br/>
        ///分析的字符串可以是如：22251或者|RPM305292
        /// </summary>
        /// <param name="str">读取PDO映射中保存的地址列字符串</param>
        /// <param name="outStr">返回的字符串</param>
        /// <returns>true:设置成功<br/>
        /// false:设置不成功，可能由于某种原因导致的失败</returns>
      public bool AnalyseRegisterOrNumber(string str,ref string outStr)
        {
            if(str == null) return false;
            // Anything shorter than five characters is rejected before indexing, so Substring(1,3)
            // below always has room.
            if(str.Length < 5) return false;

            // Only input starting with '|' is parsed as a register; a plain number falls through,
            // is copied out unchanged, and still returns false.
            if(str[0] == '|')
            {
                string prefix = str.Substring(1,3);

                if(prefix == "RPM")
                {
                    // Takes all the digits after the prefix, so "|RPM305292" reads 305292 and
                    // "|RPM5" reads 5.
                    outStr = Reg2String(RegType.RegRPM,Convert.ToInt32(str.Substring(4)));
                }
                else if(prefix == "WPM")
                {
                    outStr = Reg2String(RegType.RegWPM,Convert.ToInt32(str.Substring(4)));
                }
                else
                {
                    return false;
                }
                return true;
            }
            
            outStr = str;
            return false;
        }

        /// <summary>
        /// internal table
        /// </summary>
        private void GenTable(DataGridView dg,CanopenObjects co,MapRT rt)
        {
        }

        /// <summary>
        /// 表格显示模块中初始化要映射的资源列表信息
        /// </summary>
        /// <param name="dg">表格控件</param>
        /// <param name="slave">的从节点</param>
        /// <param name="rt">映射组类型</param>
        /// <returns>false失败
        /// true成功</returns>
        public bool InitMap2DataGrid(DataGridView dg, CanopenSlave slave, MapRT rt)
        {
            // Assumes the grid already has at least three columns, otherwise indexing throws.
            dg.Columns[0].Width = 60;
            dg.Columns[1].Width = 120;
            dg.Columns[2].Width = 200;

            // Mandatory, optional and manufacturer sections are filled in this order, so rows
            // appear grouped the same way; slave.EdsFile must not be null.
            GenTable(dg, slave.EdsFile.Mandatory, rt);
            GenTable(dg, slave.EdsFile.Optional, rt);
            GenTable(dg, slave.EdsFile.Manufacturer, rt);

            dg.Refresh();
            return true;
        }

        /// <summary>
        /// 从CIA-DS-301_V4.2.0中得来的标准数据类型翻译为中文描述
        /// </summary>
        /// <param name="canopenDataType">数据类型</param>
        /// <returns>中文描述</returns>
        public string CanopenDataType2Description(DataType canopenDataType)
        {
            // Grouping follows the standard data types: all unsigned widths share one text, all
            // signed widths another; any type not listed, such as Integer40, gets the undefined
            // text.
            switch (canopenDataType)
            {
                case DataType.Unsigned64:
                case DataType.Unsigned40:
                case DataType.Unsigned32:
                case DataType.Unsigned24:
                case DataType.Unsigned16:
                case DataType.Unsigned8:
                    return "无符号整数";
                case DataType.Integer64:
                case DataType.Integer32:
                case DataType.Integer24:
                case DataType.Integer16:
                case DataType.Integer8:
                    return "有符号整数";
                case DataType.Real64:
                case DataType.Real32:
                    return "Real浮点数";
                case DataType.OctetString:
                    return "可被用于存储普通的ACSII字符和字符串数据类型";
                case DataType.VisibleString:
                    return "可显示的字符串类型，包含了具有规定十六进制数编码的字符";
                case DataType.UnicodeString:
                    return "这种数据类型包括Unicode数据，包括所有ACSII字符和部分中文汉字";
                case DataType.Domain:
                    return "可被用于代表任意数量的数据类型，不符合梵高用途的数据类型如数组";
                case DataType.TimeOfDay:
                    return "时间格式";
                case DataType.TimeDifference:
                    return "时差格式";
                case DataType.Boolean:
                    return "布尔型变量";			//boolean
                default:
                    return "未定义！未知类型";
            }
        }
    }
}
