namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// IO映射的通道类型
    /// </summary>
    public enum IOType
    {
        X, //输入
        Y, //输出
    }

    /// <summary>
    /// IO映射的数据类型
    /// </summary>
    public enum ParamType
    {
        BOOL, //位
        UINT, //16位计数
        LONG, //32位计数
    }
}
