/*
 * Geometry helpers for the arc tracker: turning two dragged points into a rectangle, and
 * classifying a point by the side of the selection rectangle it lies toward.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Drawing;

    public partial class TrackerArc
    {
        /// <summary>
        /// 两点所围的矩形（正规化）
        /// </summary>
        protected static void GetRect(Point ptStart, Point ptEnd, ref Rectangle rect)
        {
            // Min and max give a non-negative size whatever the drag direction: (50,40) and
            // (10,20) give X 10, Y 20, width 40, height 20.
            rect = Rectangle.FromLTRB(Math.Min(ptStart.X, ptEnd.X), Math.Min(ptStart.Y, ptEnd.Y), Math.Max(ptStart.X, ptEnd.X), Math.Max(ptStart.Y, ptEnd.Y));
        }

        /// <summary>
        /// 封闭弧（扇形）用的矩形：起止两点所围的矩形
        /// </summary>
        protected Rectangle GetRectForClosePoint(Rectangle arcRect, Point ptStart, Point ptEnd)
        {
            Rectangle rect = Rectangle.Empty;
            GetRect(ptStart, ptEnd, ref rect);
            return rect;
        }

        /// <summary>
        /// 点落在选择矩形的哪一边：从矩形中心看点的方向，1 左，2 上，3 右，4 下；在中心时为 0
        /// </summary>
        private int GetHitTest(ref Point pt)
        {
            int dx = pt.X - (this.m_rcSelect.Left + this.m_rcSelect.Right) / 2;
            int dy = pt.Y - (this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2;
            if (dx == 0 && dy == 0)
            {
                return 0;
            }
            // Ties go to left or right. With the centre at (50,50), point (40,60) gives 1 and
            // (50,30) gives 2.
            if (Math.Abs(dx) >= Math.Abs(dy))
            {
                return (dx < 0) ? 1 : 3;
            }
            return (dy < 0) ? 2 : 4;
        }
    }
}
