/*
 * Tracks an arc or pie given by a bounding rectangle and two boundary points. The static GetRect
 * folds both points into a square selection rectangle centred on the arc rectangle, and GetPoints
 * snaps each point to the middle of one edge of that square. TrackerDraw and Draw compare the two
 * points: differing X and Y give a pie, differing X alone an arc, and equal X an arc whose
 * direction depends on which point lies within min_space of the left or right edge middle. Draw
 * switches the DC between the qCopy and qNotXor mixes and ends in qCopy.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NativeGdi;

    public partial class TrackerArc : Tracker
    {
        //鼠标按下时候，响应状态，trackrect点击
        private bool m_bStart;
        /// <summary>
        /// Rectangle for the drag feedback; it starts empty and TrackRubberBand passes it through
        /// MoveRect and AdjustToRange.
        /// </summary>
        private Rectangle m_rcDraw;
        /// <summary>
        /// The arc's bounding rectangle as passed to the constructor; GetPoints overwrites it with
        /// the GetRect result.
        /// </summary>
        private Rectangle m_rc;
        private Point mPreSelectPoint = Point.Empty;
        private Point mSelectPoint = Point.Empty;
        /// <summary>
        /// Selection square; it starts equal to m_rc and is rebuilt by GetPoints and
        /// TrackRubberBand.
        /// </summary>
        private Rectangle m_rcSelect;
        private Point m_newPoint;
        private Point m_ptTrackerPoint;

        public TrackerArc(Rectangle rect, Point startPoint, Point endPoint, bool bClose)
        {
            this.m_rc = rect;
            this.mPreSelectPoint = startPoint;
            this.mSelectPoint = endPoint;
            this.m_rcSelect = this.m_rc;
            this.m_rcDraw = Rectangle.Empty;
        }
        
        private bool IsStart
        {
            get
            {
                return false;
            }
        }

        public override bool TrackRubberBand(Control ctl, Point point)
        {
            // IsStart returns false, so this branch is not taken and the drag code in the else
            // branch runs.
            if (IsStart)
            {
                this.m_rc.X = AlignToGrid(this.m_rc.X);
                this.m_rc.Y = AlignToGrid(this.m_rc.Y);
                this.m_rcDraw = this.m_rc;

                return true;
            }
            else
            {
                // Nothing happens while the mouse is still inside the arc rectangle; the drag
                // starts only once it leaves.
                if (!this.m_rc.Contains(point))
                {
					// Offset from the rectangle's top-left corner: m_rc at (100,100) with the
					// mouse at (130,90) gives (30,−10).
					Size sz = new Size(point.X - this.m_rc.X, point.Y - this.m_rc.Y);
					MoveRect(sz, Focus.eFocusCorner, ref this.m_rcDraw);
                    AdjustToRange(ref this.m_rcDraw);

                    IntPtr hDC = ctl.Handle;
                    PelroLinGraphics.DrawInvertRect(hDC, this.m_rc, 6);
					PelroLinGraphics.DrawInvertRect(hDC, this.m_rcDraw, 6);

                    // m_rcSelect is rebuilt from the current start and end points before Move sees
                    // the drag.
                    GetRect(ref this.m_rcSelect);
					IsMoveOnly = true;
                    Move(point, sz, Focus.eFocusCorner);
                    // With capture set, ctl keeps getting mouse messages while the pointer is
                    // outside it.
                    ctl.Capture = true;

                }

                return true;
            }
        }

        /// <summary>
        /// Sets the cursor through the base class, clears m_bStart and returns true.
        /// </summary>
        public override bool TrackerMove(Control ctl, Point point, Focus focus)
        {
			base.TrackerMove(ctl, point, focus);
				
			this.m_bStart = false;
			return true;
        }
        public void GetArcRect(ref Rectangle rect)
        {
          
        }
        /// <summary>
        /// Rebuilds m_rc and m_rcSelect, then maps the hit-test result of each stored point, 1 to
        /// 4, onto the middle of the left, top, right or bottom edge of m_rcSelect. Any other
        /// result leaves the caller's point as it was passed in.
        /// </summary>
        public void GetPoints(ref Point ptStart, ref Point ptEnd)
        {
            GetRect(ref this.m_rc);
            GetRect(this.m_rc, this.mPreSelectPoint, this.mSelectPoint, ref this.m_rcSelect);
            switch (this.GetHitTest(ref this.mPreSelectPoint))
	        {
                case 1:
			        // m_rcSelect at (10,20) sized 40×60 gives (10,50) here: the left edge at the
			        // mean of top 20 and bottom 80.
			        ptStart = new Point(this.m_rcSelect.Left, (this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2);
			        break;

                case 2:
			        ptStart = new Point((this.m_rcSelect.Left + this.m_rcSelect.Right) / 2, this.m_rcSelect.Top);
			        break;

                case 3:
			        ptStart = new Point(this.m_rcSelect.Right, (this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2);
			        break;

                case 4:
			        ptStart = new Point(((this.m_rcSelect.Left + this.m_rcSelect.Right) / 2), this.m_rcSelect.Bottom);
			        break;
	        }
	
	        switch (this.GetHitTest(ref this.mSelectPoint))
	        {
            case 1:
					ptEnd = new Point(this.m_rcSelect.Left, (this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2);
					break;

            case 2:
					ptEnd = new Point((this.m_rcSelect.Left + this.m_rcSelect.Right) / 2, this.m_rcSelect.Top);
					break;

            case 3:
					ptEnd = new Point(this.m_rcSelect.Right, (this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2);
					break;

            case 4:
					ptEnd = new Point(((this.m_rcSelect.Left + this.m_rcSelect.Right) / 2), this.m_rcSelect.Bottom);
					break;
	        }
        }
        public override void GetRect(ref Rectangle rect)
        {
            GetRect(this.mPreSelectPoint, this.mSelectPoint, ref rect);
        }
        /// <summary>
        /// Turns both points into one pair of magnitudes, dwX and dwY, according to their quadrant,
        /// then uses half the square root of twice their squared sum as the side of a square
        /// centred on rcArc.
        /// </summary>
        public static void GetRect(Rectangle rcArc, Point ptStart, Point ptEnd, ref Rectangle rcSelect)
        {
            // 弧线的坐标系统有如下特点：原点在圆周上而且
            // 通过圆周的左3点（10 ：30）直线方向是X正方向。
            // 离开弧线时9：00时钟方向方向是Y正方向。
           
            Int32 dwX = 0;
            Int32 dwY = 0;
            Int32 dwRadius = 0;
            // With the origin as centre, GetCoordVector keys on ptStart.X itself; a result of 0
            // matches no case and leaves dwX and dwY at 0.
            switch (GetCoordVector(new Point(0, 0), ptStart))
            {
                case 1:
                    dwX = ptStart.X;
                    dwY = Math.Abs(ptStart.Y);
                    break;
                // Quadrants 2 and 4 swap the axes so their magnitudes line up with those from
                // quadrants 1 and 3.
                case 2:
                    dwX = ptStart.Y;
                    dwY = ptStart.X;
                    break;
                case 3:
                    dwX = Math.Abs(ptStart.X);
                    dwY = ptStart.Y;
                    break;
                case 4:
                    dwX = Math.Abs(ptStart.Y);
                    dwY = Math.Abs(ptStart.X);
                    break;
            }

            switch (GetCoordVector(new Point(0, 0), ptEnd))
            {
                case 1:
                    if (ptEnd.X > dwX) { dwY = ptEnd.X; }
                    dwY = Math.Max(dwY, Math.Abs(ptEnd.Y));
                    break;
                case 2:
                    if (ptEnd.Y > dwY) { dwX = ptEnd.Y; }
                    dwY = Math.Max(dwY, ptEnd.X);
                    break;
                // Quadrants 3 and 4 keep the larger magnitude on each axis; a 0 from
                // GetCoordVector keeps the values from the start point.
                case 3:
                    dwX = Math.Max(dwX, Math.Abs(ptEnd.X));
                    dwY = Math.Max(dwY, ptEnd.Y);
                    break;
                case 4:
                    dwX = Math.Max(dwX, Math.Abs(ptEnd.Y));
                    dwY =Math.Max( dwY, Math.Abs(ptEnd.X));
                    break;
            }
            // dwX 3 and dwY 4 give 2 × 25 = 50; √50 truncates to 7, and 7 / 2 = 3.
            dwRadius = 2 * (dwY * dwY + dwX * dwX);
            dwRadius = (Int32)Math.Sqrt(dwRadius) / 2;

        
            // Side dwRadius centred on rcArc: rcArc (0,0,100,100) with side 30 gives
            // (35,35,30,30).
            rcSelect = new Rectangle((rcArc.Left + rcArc.Right - dwRadius) / 2, (rcArc.Top + rcArc.Bottom - dwRadius) / 2, dwRadius, dwRadius);
        }

        protected override void TrackerDraw(IntPtr hdc, bool bDraw, bool bErase)
        {
            // Int32.CompareTo returns −1, 0 or 1, so differing X values reach the two cases and
            // equal X falls through to the edge test after the switch.
            switch (this.mPreSelectPoint.X.CompareTo(this.mSelectPoint.X))
            {
                case 1:
                    switch (this.mPreSelectPoint.Y.CompareTo(this.mSelectPoint.Y))
                    {
                        case 1:
                            PelroLinGraphics.DrawInvertPie(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
                            break;

                        case -1:
                            PelroLinGraphics.DrawInvertPie(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
                            break;

                        default:
                            PelroLinGraphics.DrawInvertArc(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
                            break;
                    }
                    return;

                case -1:
                    switch (this.mPreSelectPoint.Y.CompareTo(this.mSelectPoint.Y))
                    {
                        case 1:
                            PelroLinGraphics.DrawInvertPie(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
                            break;

                        case -1:
                            PelroLinGraphics.DrawInvertPie(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
                            break;

                        default:
                            PelroLinGraphics.DrawInvertArc(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
                            break;
                    }
                    return;
            }
            // Points that coincide draw nothing.
            if (this.mPreSelectPoint.Y == this.mSelectPoint.Y)
            {
                return;
            }
            // Middles of the left and right edges: m_rcSelect (10,20) sized 40×60 gives (10,50)
            // and (50,50).
            Point ptLeft = new Point(this.m_rcSelect.Left, ((this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2));
            Point ptRight = new Point(this.m_rcSelect.Right, ((this.m_rcSelect.Top + this.m_rcSelect.Bottom) / 2));
            // The first near-edge match picks the direction: a start point at the left middle or
            // an end point at the right middle swaps the two points. If neither point is within
            // min_space of an edge middle, nothing is drawn.
            if (Tracker.AlignToGrid(Math.Abs(this.mPreSelectPoint.X - ptLeft.X)) <= Tracker.min_space)
            {
                PelroLinGraphics.DrawInvertArc(hdc, this.m_rcSelect, this.mSelectPoint, this.mPreSelectPoint);
            }
            else if (Tracker.AlignToGrid(Math.Abs(this.mSelectPoint.X - ptLeft.X)) <= Tracker.min_space)
            {
                PelroLinGraphics.DrawInvertArc(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
            }
            else if (Tracker.AlignToGrid(Math.Abs(this.mPreSelectPoint.X - ptRight.X)) <= Tracker.min_space)
            {
                PelroLinGraphics.DrawInvertArc(hdc, this.m_rcSelect, this.mPreSelectPoint, this.mSelectPoint);
            }
            else if (Tracker.AlignToGrid(Math.Abs(this.mSelectPoint.X - ptRight.X)) <= Tracker.min_space)
            {
                PelroLinGraphics.DrawInvertArc(hdc, this.m_rcSelect, this.mSelectPoint, this.mPreSelectPoint);
            }
        }

        private int GetPosition(int value, int left, int top, int right, int bottom)
        {
            return 0;
        }

        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
        }

        /// <summary>
        /// Draws the finished shape into hdc: the shape inside the GetRectForClosePoint rectangle
        /// with the qCopy mix, then the arc over arcRect with qNotXor.
        /// </summary>
        protected void Draw(IntPtr hdc, Rectangle arcRect, Point ptStart, Point ptEnd)
        {
            //使用起始结束点描述坐标
            Rectangle rect = this.GetRectForClosePoint(arcRect, ptStart, ptEnd);
            // A rectangle with zero width or height is moved one pixel to the left or up; its size
            // stays zero.
            if (rect.X == rect.Right)
            {
                rect.X--;
            }
            if (rect.Y == rect.Bottom)
            {
                rect.Y--;
            }
            // Differing X and differing Y draw a pie in rect; differing X with equal Y draws an
            // arc in rect; in both cases the arc over arcRect is drawn afterwards.
            switch (ptStart.X.CompareTo(ptEnd.X))
            {
                case 1:
                    switch (ptStart.Y.CompareTo(ptEnd.Y))
                    {
                        case 1:
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            UnclippedGraphics.DrawPie(hdc, rect, ptStart, ptEnd);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                            break;

                        case -1:
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            UnclippedGraphics.DrawPie(hdc, rect, ptStart, ptEnd);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                            break;

                        default:
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            UnclippedGraphics.DrawArc(hdc, rect, ptStart, ptEnd);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                            break;
                    }
                    break;

                case -1:
                    switch (ptStart.Y.CompareTo(ptEnd.Y))
                    {
                        case 1:
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            UnclippedGraphics.DrawPie(hdc, rect, ptStart, ptEnd);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                            break;

                        case -1:
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            UnclippedGraphics.DrawPie(hdc, rect, ptStart, ptEnd);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                            break;

                        default:
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            UnclippedGraphics.DrawArc(hdc, rect, ptStart, ptEnd);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                            break;
                    }
                    break;

                default:
                    // Equal X with equal Y draws nothing. Otherwise the arc over arcRect is
                    // reversed only when ptStart lies within min_space of the left middle; the
                    // other three near-edge matches keep the order, and if neither point is near
                    // an edge middle nothing is drawn.
                    if (ptStart.Y != ptEnd.Y)
                    {
                        Point ptLeft = new Point(arcRect.Left, ((arcRect.Top + arcRect.Bottom) / 2));
                        Point ptRight = new Point(arcRect.Right, ((arcRect.Top + arcRect.Bottom) / 2));
                        if (Tracker.AlignToGrid(Math.Abs(ptStart.X - ptLeft.X)) <= Tracker.min_space)
                        {
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptEnd, ptStart);
                        }
                        else if (Tracker.AlignToGrid(Math.Abs(ptEnd.X - ptLeft.X)) <= Tracker.min_space)
                        {
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                        }
                        else if (Tracker.AlignToGrid(Math.Abs(ptStart.X - ptRight.X)) <= Tracker.min_space)
                        {
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                        }
                        else if (Tracker.AlignToGrid(Math.Abs(ptEnd.X - ptRight.X)) <= Tracker.min_space)
                        {
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
                            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qNotXor);
                            UnclippedGraphics.DrawArc(hdc, arcRect, ptStart, ptEnd);
                        }
                    }
                    break;
            }
            // Every path ends here, so hdc is left in the qCopy mix.
            GdiNative.SetROP2(hdc, GdiNative.RasterOperation.qCopy);
        }


        /// <summary>
        /// True when coord1 and coord2 both lie strictly below or both strictly above coord; a
        /// value equal to coord counts as neither side, so (3,5,4) gives false and (5,6,4) gives
        /// true.
        /// </summary>
        protected bool IsSameSides(int coord1, int coord2, int coord)
        {
            bool lleft = (coord1 < coord) && (coord2 < coord);
            bool lright = (coord1 > coord) && (coord2 > coord);      //判断x1x2x3和x相对位置，

            return lright || lleft;
        }

        protected void AdjustRect(Point ptStart, Point ptEnd, ref Rectangle rect)
        {

        }
        protected void EllipsePoint(Rectangle rect, ref Point pt)
        {
        }
        protected static Int32 GetCoordVector(Point ptCenter, Point point)
        {
            // 计算相对位置
            switch (point.X - ptCenter.X)
            {
                case -1:
                    // For an X offset of −1 or 0, a Y offset of 0 or −1 gives 1 and any other Y
                    // offset gives 4.
                    if ((point.Y - ptCenter.Y) != 0 && (point.Y - ptCenter.Y) != -1) { return 4; }
                    return 1;

                case 0:
                    if ((point.Y - ptCenter.Y) != 0 && (point.Y - ptCenter.Y) != -1) { return 4; }
                    return 1;

                case 1:
                    // For an X offset of 1, a Y offset of 0 gives 2 and any other Y offset gives
                    // 3.
                    switch (point.Y - ptCenter.Y)
                    {
                        case -1:
                            return 3;

                        case 0:
                            return 2;
                    }
                    return 3;
            }

            return 0;
        }

        protected override bool OnMouseUp(Point point)
        {
            return true;
        }
    }
}
