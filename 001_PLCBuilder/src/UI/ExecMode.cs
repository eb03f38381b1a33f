namespace PLCBuilder.UI
{
    /// <summary>
    /// 下载的类型，用于控制组态状态下指令表下载的类型：1、下载   2、联机导出  3、脱机导出
    /// </summary>
    public enum ExecMode
    {
        Download,
        Online_Export,
        Offline_Export,
    }
}
