namespace PLCBuilder.UI.Ctl
{
    /// <summary>
    /// 指令输入完成：输入的指令文字及其所在的行、列
    /// </summary>
    public delegate void OnEditCompleteDelegate(string instr, int row, int col);
}
