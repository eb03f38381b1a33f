/*
 * A bus line between two points that takes part in editing through IBuildDev. Its state is the
 * start and end point, and the private Rect builds a padded box around them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using IBuildDev = CanopenConfig.Doc.IBuildDev;
using MouseOpeTool.PelroLin.TrackerTool;
using MouseOpeTool.PelroLin.FocusTool;

namespace EtherCatConfig.Doc
{
    /// <summary>
    /// EtherCat路线
    /// </summary>
    public class EtherCatBus : IBuildDev
    {
        /// <summary>
        /// 开始点
        /// </summary>
        private Point m_ptStart;
        /// <summary>
        /// 结束点
        /// </summary>
        private Point m_ptEnd;
        private int m_busWidth;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EtherCatBus()
        {
        }

        /// <summary>
        /// 总线开始点
        /// </summary>
        public Point PtStart
        {
            get { return m_ptStart; }
            set { m_ptStart = value; }
        }

        /// <summary>
        /// 总线的终点
        /// </summary>
        public Point PtEnd
        {
            get { return m_ptEnd; }
            set { m_ptEnd = value; }
        }

        /// <summary>
        /// 获取选择版块
        /// </summary>
        private Rectangle Rect
        {
            get
            {
                // The box is anchored at PtStart and spans the absolute distance; Max(...,1) keeps
                // a horizontal or vertical line from giving a zero size. For start (10,20) and end
                // (110,20), this gives a box at (10,20) of size 100x1.
                Rectangle rc = new Rectangle(m_ptStart, new Size(Math.Max(Math.Abs(m_ptStart.X - m_ptEnd.X), 1), Math.Max(Math.Abs(m_ptStart.Y - m_ptEnd.Y), 1)));
                // Grows each side by 5, so the example box becomes (5,15) with size 110x11, and
                // clicks near the thin line still fall inside.
                rc.Inflate(5, 5);
                return rc;
            }
        }

        /// <summary>
        /// 重写IBuildDev接口
        /// </summary>
        public void Draw(Graphics gp)
        {
        }
        //点击命中
        public bool Hit(Point point)
        {
            return false;
        }
        //获取路径对象
        public bool GetFocus(ref List<Focus> focus)
        {
            return true;
        }
        //获取追踪器
        public Tracker GetTracker()
        {
            return null;
        }
        //对于路径对象来说，不能移动

        public bool MoveTo(Rectangle rect) { return false; }
        //PropertyPageAblity成员

        public bool OnProperty() { return true; }
    }
}
