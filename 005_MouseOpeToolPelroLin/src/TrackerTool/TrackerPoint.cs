/*
 * Point tracker deriving from Tracker that reports fixed values: TrackRubberBand returns true,
 * GetPoint returns Point.Empty, GetRect leaves the caller's rectangle as passed, and the drawing
 * and Move overrides do nothing.
 */
using System.Drawing ;
using System.Windows.Forms ;

namespace MouseOpeTool.PelroLin.TrackerTool
{
    public class TrackerPoint : Tracker
    {
        private int nSideHalfLen;
        private Point ptPv;
        private Point ptNext;

        #region Constructor
        public TrackerPoint(Point point, int sideHalfLen)
        {
        }

        #endregion

        #region Other method
        public override bool TrackRubberBand(Control ctl, Point point)
        {
            return true;
        }

        protected void DrawPoint(System.IntPtr hdc, Point point)
        {
        }

        protected override void TrackerDraw(System.IntPtr hdc, bool bDraw, bool bErase)
        {
        }

        /// <summary>
        /// Because rect is passed by ref and never assigned, the caller's value comes back
        /// unchanged.
        /// </summary>
        public override void GetRect(ref Rectangle rect)
        {
        }

        public Point GetPoint()
        {
            return default(Point);
        }

        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
        }

        #endregion
    }
}
