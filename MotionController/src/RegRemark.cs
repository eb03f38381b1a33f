namespace MotionController
{
    /// <summary>
    /// 寄存器说明
    /// </summary>
    public static class input
    {
        /// <summary>
        /// 寄存器的说明文本。Remarks come from the controller's register description table; the
        /// stand-in controller has none, so every register reads as empty (the caller then shows
        /// the register's own name).
        /// </summary>
        public static string GetRegRemark(RegisterSeg seg, int address)
        {
            return string.Empty;
        }
    }
}
