namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// 报表数据的类型
    /// </summary>
    public enum DataType
    {
        /// <summary>
        /// The members take the values 0 to 4 in this order.
        /// </summary>
        BoolType, //位
        Int16Type, //16位有符号
        UInt16Type, //16位无符号
        Int24Type, //24位
        Int32Type, //32位
    }

    /// <summary>
    /// 下载数据的类型
    /// </summary>
    public enum DownloadDataType
    {
        /// <summary>
        /// These values are the type codes themselves (0x0201, 0x0202), not positions in the list.
        /// </summary>
        Type0x0201 = 0x0201, //报表
        Type0x0202 = 0x0202, //报警
    }

    /// <summary>
    /// 监控数据：程序名与比较条件
    /// </summary>
    public class MonitorData
    {
        public string ProgramName { get; set; }
        public int CompareFlag { get; set; }
        public int CompareType { get; set; }
    }
}
