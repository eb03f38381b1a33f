namespace CanopenConfig.Doc
{
    /// <summary>
    /// 电子数据单文件的信息
    /// eds文件描述:
    /// 每个DCF 包含主节点信息，和从站节点信息。<br/>
    /// 每个DCF文件对应一个CPM节点的CAN通讯配置。<br/>
    /// 所有对象从地址0x2000开始，增加1000H字节为一个对象区域(address+address>>8)。<br/>
    /// 电子数据单文件名用来描述对象通讯参数的配置信息<br/>
    /// 包含了以下个部分:<br/>
    /// FileInfo:文件信息<br/>
    /// DeviceInfo:设备信息<br/>
    /// DummyUsage:伪字段<br/>
    /// MandatoryObjects:强制选项数据对象区域，至少一个CPDO<br/>
    /// OptionalObjects:任选支持的数据对象区域<br/>
    /// ManufacturerObjects:制造商对象区域描述<br/>
    /// SDO Request:SDO请求访问<br/>
    /// SDO Configuration:SDO配置<br/>
    /// Mapping of Application Objects:应用对象映射<br/>
    /// </summary>
    public class FileInfo1
    {
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreatedBy;

        /// <summary>
        /// 文件修改人
        /// </summary>
        public string ModifiedBy;

        /// <summary>
        /// 文件描述信息
        /// </summary>
        public string Description;

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreationTime;

        /// <summary>
        /// 创建日期
        /// </summary>
        public string CreationDate;

        /// <summary>
        /// 文件修改时间
        /// </summary>
        public string ModificationTime;

        /// <summary>
        /// 文件修改日期
        /// </summary>
        public string ModificationDate;

        /// <summary>
        /// 文件名
        /// </summary>
        public string FileName;

        /// <summary>
        /// 文件版本
        /// </summary>
        public string FileVersion;

        /// <summary>
        /// 文件修改号
        /// </summary>
        public string FileRevision;

        /// <summary>
        /// 电子数据单文件版本兼容信息
        /// </summary>
        public string EDSVersion;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public FileInfo1()
        {
        }
    }
}
