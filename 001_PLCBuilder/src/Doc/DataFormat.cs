namespace PLCBuilder.Doc
{
    /// <summary>
    /// 软元件的数据格式
    /// </summary>
    public enum DataFormat
    {
        /// <summary>
        /// The members take the values 0, 1 and 2 in this order.
        /// </summary>
        Bit, //位
        Word, //字
        DWord, //双字
    }
}
