/*
 * Polygon tracker deriving from Tracker that holds creation, closure, ratio and minimum-mark state
 * for a point list. Its state queries, mouse handlers, HandleEnd and IsLessMinInterval all return
 * true, and the list properties return null. The shape, drawing and move methods change neither
 * their arguments nor the fields, so rectangles passed by ref come back exactly as passed.
 */
using System.Collections.Generic ;
using System.Drawing ;
using System.Windows.Forms ;

namespace MouseOpeTool.PelroLin.TrackerTool
{
    public class TrackerPoly : Tracker
    {
        public const int PolyPtRatio = 1000000;

        protected Point _ptNew;
        private bool bFixed;
        private bool bClose;
        private Rectangle rcOrigin;
        private List<Size> _lsRatios;
        private bool m_bMinMarkState;
        private List<Point> _lsMinMarkPoints;
        private List<Point> _lsPoints;

        #region Constructor
        public TrackerPoly()
        {
        }

        /// <summary>
        /// None of rect, szRatios or bClose is stored, so the bClose, rcOrigin and _lsRatios fields
        /// keep their defaults of false, Rectangle.Empty and null.
        /// </summary>
        public TrackerPoly(Rectangle rect, List<Size> szRatios, bool bClose)
        {
        }

        #endregion

        #region Property
        /// <summary>
        /// 画形状时, 是否在创建状态
        /// </summary>
        protected bool IsCreating
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// 伸长或移动状态
        /// </summary>
        protected bool IsStretchOrMoving
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Returns null rather than _lsRatios, so callers must check before enumerating.
        /// </summary>
        public List<Size> Ratios
        {
            get
            {
                return default(List<Size>);
            }
        }

        /// <summary>
        /// Answers true regardless of the bClose constructor argument.
        /// </summary>
        public bool IsClose
        {
            get
            {
                return true;
            }
        }

        protected List<Point> Points
        {
            get
            {
                return default(List<Point>);
            }
        }

        private List<Point> PolyPoints
        {
            get
            {
                return default(List<Point>);
            }
        }

        #endregion

        #region Shape method
        /// <summary>
        /// rect is passed by ref but never assigned, and points is not modified, so both come back
        /// as the caller passed them.
        /// </summary>
        public void ToShape(ref Rectangle rect, List<Point> points)
        {
        }

        private void FormPvtArray(Rectangle b, List<Size> l, List<Point> o)
        {
        }

        #endregion

        #region Other method
        /// <summary>
        /// Override the base class's method
        /// </summary>
        /// <param name="ctl"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        public override bool TrackRubberBand(Control ctl, Point point)
        {
            return true;
        }

        /// <summary>
        /// Returns true for any control, point and focus without moving anything.
        /// </summary>
        public override bool TrackerMove(Control ctl, Point point, Focus focus)
        {
            return true;
        }

        public override void GetRect(ref Rectangle rect)
        {
        }

        public void Draw(System.IntPtr hdc, List<Point> points)
        {
        }

        protected override void TrackerDraw(System.IntPtr hdc, bool bDraw, bool bErase)
        {
        }

        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
        }

        protected override bool OnMouseUp(Point point)
        {
            return true;
        }

        protected override bool OnMouseDown(Point point)
        {
            return true;
        }

        /// <summary>
        /// Double-click handler that returns true for every point.
        /// </summary>
        protected override bool OnMouseDBClick(Point point)
        {
            return true;
        }

        /// <summary>
        /// Like ToShape, leaves the ref rectangle unchanged and does not read points.
        /// </summary>
        protected void AdjustRect(List<Point> points, ref Rectangle rect)
        {
        }

        protected override bool HandleEnd()
        {
            return true;
        }

        /// <summary>
        /// Reports true for every pair of points, whatever their distance.
        /// </summary>
        protected bool IsLessMinInterval(Point pt1, Point pt2)
        {
            return true;
        }

        #endregion
    }
}
