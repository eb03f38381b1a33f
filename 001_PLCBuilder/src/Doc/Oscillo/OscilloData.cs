namespace PLCBuilder.Doc.Oscillo
{
    /// <summary>
    /// 条件比较
    /// </summary>
    public enum PickCmpMode
    {
        None,//无条件
        On,//On
        Off,//Off
        RaiseEdge,//上升沿
        TrailingEdge,//下降沿
        RaiseOrTrailing,//即上升沿或下降沿
        Greater,//大于
        Less,//小于
        NoEqual,//不等于
        Equal,//等于
        Changed,//变化

        Max,
    }

    /// <summary>
    /// Max marks the number of data types, so add new types before it.
    /// </summary>
    public enum PickDataType
    {
        Bit,
        Int16s,
        Int16u,
        Int32s,
        Int32u,
        Float32,
        B0, 
        B1, 
        B2, 
        C0, 
        C1, 
        C2, 
        D0, 
        D1, 
        D2, 
        Max,
    }

    public enum PickMode
    {
        PickFull, //满足条件则采集
        Single, //单次采集
        PickToTrigger,//采集且触发
    }
}
