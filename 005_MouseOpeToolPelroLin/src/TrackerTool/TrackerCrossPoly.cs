/*
 * Tracks a polyline, either moving a finished one as a whole or building one point by point while
 * _isCreate is set. This class never changes the parent points; each move rebuilds _drawPoints
 * from them shifted by _newPoint minus _trackerPoint, and TrackerDraw draws the preview from
 * _drawPoints. During creation _oldPoints holds the placed points plus a last entry that follows
 * the mouse. GenerateCrossPoint adjusts a new point against the previous one: it lines the two up
 * when they are within one pixel on an axis, or pushes the point min_space + 1 from the previous
 * one. OnMouseDown has to seed _oldPoints and the anchor before moves during creation do anything.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using NativeGdi;

    public class TrackerCrossPoly : Tracker
    {
        /// <summary>
        /// The caller's list; this class only reads it, so GetRect reports its position before any
        /// drag.
        /// </summary>
        private List<Point> m_cpParentPoints;
        /// <summary>
        /// Preview points, rebuilt on every move and drawn by TrackerDraw.
        /// </summary>
        protected List<Point> _drawPoints = new List<Point>();
        /// <summary>
        /// Points placed during creation; the last entry is the open end that follows the mouse.
        /// </summary>
        protected List<Point> _oldPoints = new List<Point>();
        /// <summary>
        /// Anchor of the current drag; the offset applied to the parent points is _newPoint minus
        /// this point.
        /// </summary>
        protected Point _trackerPoint= default(Point);
        protected Point _newPoint = default(Point);
        protected bool _isCreate;
        public TrackerCrossPoly(List<Point> points)
        {
            m_cpParentPoints = points;
        }

        public List<Point> Points
        {
            get { return m_cpParentPoints; }
        }

        public override bool TrackRubberBand(Control ctl, Point point)
        {
            // During creation, fewer than two placed points leave nothing to track, so false is
            // returned.
            if (this._isCreate && (this._oldPoints.Count < 2))
            {
                return false;
            }
            else
            {
                IntPtr hDC = ctl.Handle;
                Rectangle bounds = Rectangle.Empty;
                this.GetRect(ref bounds);
                Point pointTracker = this._trackerPoint;
                // bounds is shifted only for this test and is not kept; MoveRect returns true on
                // every path.
                if (this.MoveRect(new Size(point.X - pointTracker.X, point.Y - pointTracker.Y), Focus.eFocusMove, ref bounds))
                {
                    // The preview is drawn once before the points change and once after, the same
                    // pairing TrackerMove uses.
                    PelroLinGraphics.DrawInvert(hDC, delegate (IntPtr dc)
                    {
                        this.TrackerDraw(dc, true, false);
                    });
                    this._drawPoints.Clear();
                    this.m_cpParentPoints.ForEach(delegate (Point v)
                    {
                        this._drawPoints.Add(point);
                    });
                    Size sz = new Size(point.X - pointTracker.X, point.Y - pointTracker.Y);
                    this.Move(point, sz, Focus.eFocusContent);
                    ctl.Capture = true;
                    PelroLinGraphics.DrawInvert(hDC, delegate (IntPtr dc)
                    {
                        this.TrackerDraw(dc, false, false);
                    });
                }
                return true;
            }
        }

        public override bool TrackEnd()
        {
            return true;
        }

        /// <summary>
        /// Needs at least two points. During creation the last segment is drawn once on its own and
        /// then the whole polyline is drawn.
        /// </summary>
        protected void Draw(IntPtr hdc, List<Point> points)
        {
            if (points.Count < 2)
            {
                return;
            }
            Point startPoint = points[points.Count - 2];
            Point endPoint = points[points.Count - 1];

            if (this._isCreate)
            {
                PelroLinGraphics.DrawLine(hdc, startPoint, endPoint);
                PelroLinGraphics.DrawLines(hdc, points.ToArray());
            }
            else
            {
                PelroLinGraphics.DrawLines(hdc, points.ToArray());
            }
        }

        protected override void TrackerDraw(IntPtr hdc, bool bDraw, bool bErase)
        {
            this.Draw(hdc, this._drawPoints);
        }

        /// <summary>
        /// With more than two preview points, the mouse point is adjusted against the last placed
        /// point and the drag anchor; before that it is returned as it is.
        /// </summary>
        protected Point CrossPoint(Point point)
        {
            if (this._drawPoints.Count > 2)
            {
                Point oldPoint = this._oldPoints[this._oldPoints.Count - 1];
                return this.GenerateCrossPoint(point, oldPoint, this._trackerPoint);
            }
            else
            {
                return point;
            }

        }

        /// <summary>
        /// Anchor (10,10) with new point (15,12) shifts parent points (0,0) and (20,0) to (5,2) and
        /// (25,2).
        /// </summary>
        protected void GenerateDrawPoints()
        {
            this._drawPoints.Clear();
            Point newPoint = this._newPoint;
            Point trackerPoint = this._trackerPoint;
            this.m_cpParentPoints.ForEach(delegate (Point v)
            {
                Size offset = new Size(newPoint.X - trackerPoint.X, newPoint.Y - trackerPoint.Y);
                this._drawPoints.Add(v + offset);
            });
        }

        protected Point GenerateCrossPoint(Point ptOwner, Point ptOld, Point ptTracker)
        {
            int x = 0;
            int y = 0;
            // x and y are the mouse offset from ptTracker.
            x = ptOwner.X - ptTracker.X;
            y = ptOwner.Y - ptTracker.Y;
            // Within one pixel on one axis only: the result takes ptOld's X (or Y) when the
            // aligned distance of x from ptTracker.X (or of y from ptTracker.Y) is at most
            // min_space. ptOld (50,20), ptOwner (51,80) and ptTracker (25,0) give x 26, |26 − 25|
            // = 1, so (50,80). Otherwise ptOwner comes back unchanged.
            if ((Math.Abs(ptOld.X - ptOwner.X) <= 1) || (Math.Abs(ptOld.Y - ptOwner.Y) <= 1))
            {
                if (((Math.Abs(ptOld.X - ptOwner.X) <= 1) && (Math.Abs(ptOld.Y - ptOwner.Y) > 1)) && (Math.Abs(Tracker.AlignToGrid(Math.Abs(x - ptTracker.X))) <= Tracker.min_space))
                {
                    return new Point(ptOld.X, ptOwner.Y);
                }
                if (((Math.Abs(ptOld.X - ptOwner.X) > 1) && (Math.Abs(ptOld.Y - ptOwner.Y) <= 1)) && (Math.Abs(Tracker.AlignToGrid(Math.Abs(y - ptTracker.Y))) <= Tracker.min_space))
                {
                    return new Point(ptOwner.X, ptOld.Y);
                }
                return ptOwner;
            }

            Point point = ptOld;
            // Reached only when both differences exceed one pixel, so the divisor is not zero; the
            // arctangent of the absolute slope lies between 0 and π/2, and π/4 or less means at
            // most 45° from horizontal.
            double angle = Math.Atan(Math.Abs((((float)(point.Y - ptOwner.Y)) / ((float)(point.X - ptOwner.X)))));

            if ((angle <= (Math.PI / 4.0)) || (angle >= ((3.0 * Math.PI) / 4.0)))
            {
                int num2 = ptOwner.Y - ptTracker.Y;
                int num3 = ptOwner.X - ptTracker.X;

                // When the test passes, the result is ptOld moved 11 pixels (min_space + 1) along
                // Y toward num2, with ptOld's X kept.
                if (Math.Abs(num2 - ptTracker.Y) <= Tracker.min_space)
                {
                    if (ptOld.Y > num2)
                    {
                        num3 = point.X;
                        num2 = point.Y - (Tracker.min_space + 1);
                    }
                    else
                    {
                        num3 = point.X;
                        num2 = point.Y + (Tracker.min_space + 1);
                    }
                    return new Point(num3, num2);
                }
                else
                {
                    return ptOwner;
                }
            }
            else
            {
                int num4 = ptOwner.Y - ptTracker.Y;
                int num5 = ptOwner.X - ptTracker.X;
                // Same rule across the axes: ptOld moved 11 pixels along X toward num5, with
                // ptOld's Y kept.
                if (Math.Abs(num5 - ptTracker.X) <= Tracker.min_space)
                {
                    if (ptOld.X > num5)
                    {
                        num4 = point.Y;
                        num5 = point.X - (Tracker.min_space + 1);
                    }
                    else
                    {
                        num4 = point.Y;
                        num5 = point.X + (Tracker.min_space + 1);
                    }
                    return new Point(num5, num4);
                }
                return ptOwner;
            }

        }

        /// <summary>
        /// During creation each parent segment adds both its ends, so n parent points give 2(n − 1)
        /// preview points with the inner points repeated. Only the segment that ends at index
        /// crossIndex is shifted by the CrossPoint result. When not creating, this gives the same
        /// result as the overload without a parameter.
        /// </summary>
        protected void GenerateDrawPoints(int crossIndex)
        {
            this._drawPoints.Clear();

            if (this._isCreate)
            {
                for (int i = 0; i < this.m_cpParentPoints.Count - 1; i++)
                {
                    Point p1 = this.m_cpParentPoints[i];
                    Point p2 = this.m_cpParentPoints[i + 1];

                    Point newPoint = this._newPoint;
                    Point trackPoint = this._trackerPoint;
                    // crossIndex 3 matches the segment from parent point 2 to parent point 3.
                    if (crossIndex == i + 1)
                    {
                        newPoint = this.CrossPoint(this._newPoint);
                    }
                    var pt1 = new Point(p1.X + (newPoint.X - trackPoint.X), p1.Y + (newPoint.Y - trackPoint.Y));
                    this._drawPoints.Add(pt1);
                    var pt2 = new Point(p2.X + (newPoint.X - trackPoint.X), p2.Y + (newPoint.Y - trackPoint.Y));
                    this._drawPoints.Add(pt2);
                }
            }
            else
            {
                Point newPt = this._newPoint;
                Point trackPt = this._trackerPoint;
                this.m_cpParentPoints.ForEach(delegate (Point v)
                {
                    Size p = new Size(newPt.X - trackPt.X, newPt.Y - trackPt.Y);
                    this._drawPoints.Add(v + p);
                });
            }
        }
        public override bool TrackerMove(Control ctl, Point point, Focus focus)
        {
            // A finished polyline only gets the base cursor update.
            if (!this._isCreate)
            {
                return base.TrackerMove(ctl, point, focus);
            }
            // Nothing is previewed until two points exist.
            if (this._oldPoints.Count >= 2)
            {
                // The old preview is erased, the open end takes the point, then the new one is
                // drawn. The order matters for XOR drawing.
                this.TrackerDraw(ctl.Handle, true, false);
                this._oldPoints[this._oldPoints.Count - 1] = point;
                this.GenerateDrawPoints();
                this.TrackerDraw(ctl.Handle, false, false);
            }

            return true;
        }
        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
            switch (focus)
            {
                case Focus.eFocusContent:
                    {
                        // Only creation records confirmed points; a finished polyline moves whole.
                        if (!this._isCreate)
                        {
                            goto default;
                        }
                        // lastIndex is the open end; the tests below compare the mouse with
                        // earlier placed points.
                        int lastIndex = this._oldPoints.Count - 1;
                        // With more than two points, coming within min_space on either axis of the
                        // point before the open end moves that point to the mouse and adjusts the
                        // open end against the point before it.
                        if ((this._oldPoints.Count > 2) && this.IsLessMinInterval(ptCurrent, this._oldPoints[lastIndex - 1]))
                        {
                            Point point = this._oldPoints[lastIndex];
                            this._oldPoints[lastIndex - 1] = ptCurrent;
                            ptCurrent = this.GenerateCrossPoint(ptCurrent, this._oldPoints[lastIndex - 2], point);
                        }
                        this._oldPoints[lastIndex] = ptCurrent;
                        int crossIndex = 0;
                        this._newPoint = ptCurrent;
                        this.GenerateDrawPoints();
                        // In the cases for three points and more, crossIndex ends as 1, or as 3
                        // after a near match, and picks the segment that GenerateDrawPoints(int)
                        // shifts by the adjusted point.
                        switch (this._oldPoints.Count)
                        {
                            case 2:
                                crossIndex = 1;
                                break;

                            // Three points: if the mouse is within min_space of the first point,
                            // the middle point moves to the mouse and the preview is rebuilt with
                            // segment 3 adjusted. With exactly two parent points the anchor for
                            // that adjustment is the second preview point.
                            case 3:
                                crossIndex = 1;
                                if (this.IsLessMinInterval(ptCurrent, this._oldPoints[lastIndex - 2]))
                                {
                                    crossIndex = 3;
                                    Point pt2 = this._oldPoints[lastIndex];
                                    this._oldPoints[1] = ptCurrent;
                                    if (this.m_cpParentPoints.Count == 2)
                                    {
                                        pt2 = this._drawPoints[1];
                                    }
                                    this._newPoint = this.GenerateCrossPoint(ptCurrent, this._oldPoints[0], pt2);
                                    this.GenerateDrawPoints(3);
                                }
                                break;

                            // Four or more points: the open end is stored, and _newPoint is
                            // adjusted against the point two places before the end, with the
                            // earlier middle point as anchor, or the stored open end after a near
                            // match.
                            default:
                                {
                                    Point pt = this._oldPoints[lastIndex - 1];
                                    crossIndex = 1;
                                    if (this.IsLessMinInterval(ptCurrent, this._oldPoints[lastIndex - 2]))
                                    {
                                        Point point = this._oldPoints[lastIndex];
                                        this._oldPoints[lastIndex - 1] = ptCurrent;
                                        ptCurrent = this.GenerateCrossPoint(ptCurrent, this._oldPoints[lastIndex - 2], point);
                                        crossIndex = 3;
                                        this._newPoint = ptCurrent;
                                        this.GenerateDrawPoints();
                                        pt = this._oldPoints[lastIndex];
                                    }
                                    this._oldPoints[lastIndex] = ptCurrent;
                                    this._newPoint = this.GenerateCrossPoint(ptCurrent, this._oldPoints[lastIndex - 2], pt);
                                    this.GenerateDrawPoints(crossIndex);
                                    break;
                                }
                        }
                        break;
                    }
                // Other foci, and every focus on a finished polyline, shift the whole preview by
                // the mouse offset from the anchor.
                default:
                    this._newPoint = ptCurrent;
                    this.GenerateDrawPoints();
                    break;
            }
        }

      
        /// <summary>
        /// Bounds of the parent points, not of the preview.
        /// </summary>
        public override void GetRect(ref Rectangle rect)
        {
            rect = TrackerHelper.GetRect(this.m_cpParentPoints);
        }

        protected override bool OnMouseUp(Point point)
        {
            return true;
        }

        protected override bool OnMouseDown(Point point)
        {
            // Outside creation a click is not handled, so false is returned.
            if (!this._isCreate)
            {
                return false;
            }
            // The first click is added twice, giving one fixed point and an open end; each later
            // click appends another open end. Every click also moves the anchor to the click, so
            // offsets start again from zero.
            if (this._oldPoints.Count <= 0)
            {
                this._oldPoints.Add(point);
            }
            this._oldPoints.Add(point);
            Point item = this._oldPoints[this._oldPoints.Count - 1];
            this._drawPoints.Add(item);
            this._newPoint = item;
            this._trackerPoint = item;

            return true;
        }

        protected override bool OnMouseDBClick(Point point)
        {
            return true;
        }

        /// <summary>
        /// True when either axis is within min_space: (100,5) and (300,12) differ by 7 on Y, so
        /// true even though X differs by 200.
        /// </summary>
        protected bool IsLessMinInterval(Point pt1, Point pt2)
        {
            return ((Math.Abs(Tracker.AlignToGrid(pt1.X - pt2.X)) <= Tracker.min_space) || (Tracker.AlignToGrid(Math.Abs(pt1.Y - pt2.Y)) <= Tracker.min_space));
        }
    }
}
