namespace PLCBuilder.UI
{
    /// <summary>
    /// 仿真器状态：编辑或运行
    /// </summary>
    public enum BuilderState
    {
        Edit,
        Runtime,
    }
}
