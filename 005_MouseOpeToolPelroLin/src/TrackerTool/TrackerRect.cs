/*
 * Rectangle tracker deriving from Tracker with current and previous rectangles; TrackRubberBand
 * returns true, RcTracker returns Rectangle.Empty, GetRect leaves its ref argument as passed, and
 * Draw, TrackerDraw and Move do nothing.
 */
using System.Drawing ;
using System.Windows.Forms ;

namespace MouseOpeTool.PelroLin.TrackerTool
{
    public class TrackerRect : Tracker
    {
        private Rectangle rc;
        private Rectangle rcOld;

        #region Constructor
        public TrackerRect()
        {
        }

        public TrackerRect(Rectangle rect)
        {
        }

        /// <summary>
        /// Neither rect nor bMoveOnly is kept, so rc and rcOld stay Rectangle.Empty; the other two
        /// constructors hold no state either.
        /// </summary>
        public TrackerRect(Rectangle rect, bool bMoveOnly)
        {
        }

        #endregion

        #region Property
        protected Rectangle RcTracker
        {
            get
            {
                return default(Rectangle);
            }
        }

        #endregion

        #region Other method
        public override bool TrackRubberBand(Control ctl, Point point)
        {
            return true;
        }

        /// <summary>
        /// Virtual so that TrackerRoundRect can replace how the rectangle is drawn.
        /// </summary>
        protected virtual void Draw(System.IntPtr hdc, Rectangle rect)
        {
        }

        protected override void TrackerDraw(System.IntPtr hdc, bool bDraw, bool bErase)
        {
        }

        public override void GetRect(ref Rectangle rect)
        {
        }

        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
        }

        #endregion
    }
}
