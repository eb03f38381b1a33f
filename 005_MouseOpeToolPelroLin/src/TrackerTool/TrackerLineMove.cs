/*
 * Offsets a point by a size component-wise: (10, 20) moved by (3, -5) gives (13, 15).
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System.Drawing;

    public partial class TrackerLine
    {
        /// <summary>
        /// 点按偏移量移动，返回移动后的点
        /// </summary>
        protected static Point MovePointSize(Size sz, Point pt)
        {
            return pt + sz;
        }
    }
}
