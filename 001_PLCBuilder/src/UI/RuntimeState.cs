namespace PLCBuilder.UI
{
    /// <summary>
    /// 运行方式：正常运行或调试
    /// </summary>
    public enum RuntimeState
    {
        Run,
        Debug,
    }
}
