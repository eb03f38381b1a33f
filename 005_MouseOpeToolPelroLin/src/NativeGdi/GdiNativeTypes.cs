namespace NativeGdi
{
    internal partial class GdiNative
    {
        /// <summary>
        /// 绘图模式 (SetROP2 的 R2_ 值)
        /// </summary>
        internal enum RasterOperation
        {
            qNotXor = 10,
            qCopy = 13
        }

        /// <summary>
        /// 画笔样式 (CreatePen 的 PS_ 值)
        /// </summary>
        internal enum PenStyle
        {
            qSolid = 0,
            qDash = 1,
            qDot = 2
        }
    }
}
