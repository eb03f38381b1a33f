/*
 * Static geometry helpers for the trackers: bounding boxes of point lists, whether a point is near
 * a segment, merging segment pairs into one chain of points, and shifting or stretching point
 * lists. MergeLinePoint builds on IsNearLine, and both use the two-pixel Min_Space instead of
 * Tracker.min_space. MovePointsSize and MovePoints write their results back into the list they are
 * given.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using MouseOpeTool.PelroLin.Base;

    public class TrackerHelper
    {
        /// <summary>
        /// Tolerance in pixels for the box test in IsNearLine and for the vertical-segment tests in
        /// MergeLinePoint.
        /// </summary>
        public const int Min_Space = 2;

        /// <summary>
        /// Private, so the class is used only through its static members.
        /// </summary>
        private TrackerHelper()
        {
        }

        /// <summary>
        /// Bounding box of the points. If the list is empty, the result is an empty rectangle. The
        /// box starts again while it is still all zero, so points at (0,0) that come first are not
        /// counted.
        /// </summary>
        public static Rectangle GetRect(List<Point> points)
        {
            Rectangle rectangle = new Rectangle();
            points.ForEach(delegate(Point v)
            {
                if (rectangle.IsEmpty)
                {
                    rectangle = new Rectangle(v.X, v.Y, 0, 0);
                }
                else
                {
                    // Growing left or up moves the origin and adds the difference to the size, so
                    // the far edge stays: X 10, width 5 and a point at X 4 give X 4, width 11,
                    // with Right still 15.
                    if (v.X < rectangle.Left)
                    {
                        rectangle.Width += rectangle.Left - v.X;
                        rectangle.X = v.X;
                    }
                    if (v.Y < rectangle.Top)
                    {
                        rectangle.Height += rectangle.Top - v.Y;
                        rectangle.Y = v.Y;
                    }
                    // Growing right or down changes only the size.
                    if (v.X > rectangle.Right)
                    {
                        rectangle.Width = v.X - rectangle.Left;
                    }
                    if (v.Y > rectangle.Bottom)
                    {
                        rectangle.Height = v.Y - rectangle.Top;
                    }
                }
            });
            return rectangle;
        }

        /// <summary>
        /// True if pt3 lies within 2 pixels of the box around pt1 and pt2 and within 3 pixels of the
        /// line through them. A segment spanning fewer than 3 pixels on an axis counts as a line for
        /// any point in that band.
        /// </summary>
        public static bool IsNearLine(Point pt1, Point pt2, Point pt3)
        {
            Rectangle rectangle = new Rectangle(pt1.X, pt1.Y, 0, 0);
            if (pt1.X > pt2.X)
            {
                rectangle.X = pt2.X;
                rectangle.Width = pt1.X - pt2.X;
            }
            else
            {
                rectangle.Width = pt2.X - pt1.X;
            }
            if (pt1.Y > pt2.Y)
            {
                rectangle.Y = pt2.Y;
                rectangle.Height = pt1.Y - pt2.Y;
            }
            else
            {
                rectangle.Height = pt2.Y - pt1.Y;
            }
            // dx and dy decide which axis the distance from the line is measured along.
            int dx = Math.Abs(Tracker.AlignToGrid(pt2.X - pt1.X));
            int dy = Math.Abs(Tracker.AlignToGrid(pt2.Y - pt1.Y));
            // A point more than Min_Space outside any edge of the box fails: box top 10 and pt3.Y
            // 7 give 3 > 2, so false.
            if (Tracker.AlignToGrid(rectangle.Top - pt3.Y) > Min_Space)
            {
                return false;
            }
            if (Tracker.AlignToGrid(pt3.Y - rectangle.Bottom) > Min_Space)
            {
                return false;
            }
            if (Tracker.AlignToGrid(rectangle.Left - pt3.X) > Min_Space)
            {
                return false;
            }
            if (Tracker.AlignToGrid(pt3.X - rectangle.Right) > Min_Space)
            {
                return false;
            }
            if ((dx < 3) || (dy < 3))
            {
                return true;
            }
            // The product is divided with integer division, so the expected offset truncates
            // toward zero. pt1 (0,0), pt2 (100,50): pt3 (40,24) expects Y 20 and is off by 4 > 3,
            // so false; pt3 (40,22) is off by 2, so true.
            if (dx > dy)
            {
                // Off the line by more than 3 pixels fails: measured along Y for a wide segment,
                // along X for a tall one.
                if (Math.Abs((pt3.Y - pt1.Y) - ((pt3.X - pt1.X) * (pt2.Y - pt1.Y) / (pt2.X - pt1.X))) > 3)
                {
                    return false;
                }
            }
            else if (Math.Abs((pt3.X - pt1.X) - ((pt3.Y - pt1.Y) * (pt2.X - pt1.X) / (pt2.Y - pt1.Y))) > 3)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads points in pairs, segment k being points[2k] and points[2k + 1], and writes a chain
        /// into ptOuts that starts with points[0], so points must not be empty. Each pass compares
        /// a reference segment with the segments two or more places further on; pt is the last
        /// point appended and decides the order in which both ends go in. The method returns true
        /// on every path.
        /// </summary>
        public static bool MergeLinePoint(Point[] points, List<Point> ptOuts)
        {
            int num = 0;
            int index = 0;
            int num3 = 0;
            Point pt = points[0];
            ptOuts.Add(pt);
            while (index < (points.Length / 2))
            {
                num3 = index;
                int num4 = (points.Length / 2) - 1;
                for (num = num3 + 2; num <= num4; num++)
                {
                    // Segment num3 is compared with segment num, skipping the segment right after
                    // num3.
                    Point point3 = points[num3 * 2];
                    Point point4 = points[num3 * 2 + 1];
                    Point point5 = points[num * 2];
                    Point point6 = points[num * 2 + 1];
                    // For a non-vertical reference segment, point5 must be near its line. For a
                    // vertical one, point5 must be near the horizontal line at point3.Y across
                    // MCViewGlobal.ClientRect.
                    if ((point3.X == point4.X) || IsNearLine(point3, point4, point5))
                    {
                        if ((point3.X != point4.X) || IsNearLine(new Point(MCViewGlobal.ClientRect.Left, point3.Y), new Point(MCViewGlobal.ClientRect.Right, point3.Y), point5))
                        {
                            // If segment num is vertical, point3 must also be near that segment
                            // extended 100 pixels down.
                            if ((point5.X != point6.X) || IsNearLine(point5, new Point(point6.X, point6.Y + 100), point3))
                            {
                                // Segment num carries on from pt, so both its ends are appended in
                                // order and the scan goes on to the next segment.
                                if (((point5.X != point6.X) && (Math.Abs((point5.Y - point6.Y) * (pt.X - point6.X)) <= Math.Abs((point5.X - point6.X) * (pt.Y - point6.Y)))) || (((point5.X == point6.X) && (Math.Abs(pt.X - point6.X) <= Min_Space)) && ((point5.Y - pt.Y) * (pt.Y - point6.Y)) >= 0))
                                {
                                    ptOuts.Add(point5);
                                    pt = point5;
                                    ptOuts.Add(point6);
                                    point3 = point5;
                                    point4 = point6;
                                    continue;
                                }
                                // Otherwise, if point6 lies on the near side of the reference
                                // segment, both ends are appended, pt becomes point6 and the outer
                                // loop resumes at segment num.
                                if (((point3.X != point4.X) && (Math.Abs((point3.Y - point4.Y) * (point6.X - point4.X)) < Math.Abs((point3.X - point4.X) * (point6.Y - point4.Y)))) || (((point3.X == point4.X) && (Math.Abs(Tracker.AlignToGrid(point6.X - point4.X)) <= Min_Space)) && ((point3.Y - point6.Y) * (point6.Y - point4.Y)) >= 0))
                                {
                                    ptOuts.Add(point5);
                                    ptOuts.Add(point6);
                                    pt = point6;
                                    point5 = point4;
                                    point6 = point3;
                                    num3 = num - 1;
                                    break;
                                }
                                // Compares the Y spread of point5 and point6 around pt with their
                                // X spread; when the Y spread is smaller, both ends go in and the
                                // outer loop resumes at segment num.
                                if (Math.Abs((point5.Y - pt.Y) * (pt.Y - point6.Y)) < Math.Abs((point5.X - pt.X) * (pt.X - point6.X)))
                                {
                                    ptOuts.Add(point5);
                                    ptOuts.Add(point6);
                                    point5 = point4;
                                    point6 = point3;
                                    pt = point6;
                                    num3 = num - 1;
                                    break;
                                }
                                // No ordering matched: both ends are appended and the outer loop
                                // goes on with the segment after the reference.
                                ptOuts.Add(point5);
                                ptOuts.Add(point6);
                                break;
                            }
                            // Segment num is vertical and away from point3, so only its start is
                            // appended and the scan goes on.
                            ptOuts.Add(point5);
                            pt = point5;
                            point3 = point5;
                            point5 = point6;
                            point6 = point3;
                        }
                    }
                }
                // index grows on every pass, because the break branches set num3 to at least the
                // old index, so the loop ends after at most Length / 2 passes.
                index = num3 + 1;
            }
            return true;
        }

        public static void MovePointsSize(Size sz, List<Point> points)
        {
            for (int i = 0; i < points.Count; i++)
            {
                // Point + Size adds component by component, and the sum is stored back into the
                // list.
                points[i] = points[i] + sz;
            }
        }

        /// <summary>
        /// Stretches the polyline so its first point lands on (l,t) and its last on (r,b), scaling
        /// the inner points in proportion. If the first and last share an X or Y, the inner points
        /// keep their offset from the first point on that axis.
        /// </summary>
        public static void MovePoints(int l, int t, int r, int b, List<Point> points)
        {
            int toWidth = 0;
            int toHeight = 0;
            int fromWidth = 0;
            int fromHeight = 0;
            if (points.Count > 0)
            {
                toWidth = r - l;
                toHeight = b - t;
                fromWidth = points[points.Count - 1].X - points[0].X;
                fromHeight = points[points.Count - 1].Y - points[0].Y;
                // A zero span would divide by zero; setting both spans to 1 makes the scale on
                // that axis 1, so inner points keep their offset.
                if (fromWidth == 0)
                {
                    toWidth = fromWidth = 1;
                }
                if (fromHeight == 0)
                {
                    toHeight = fromHeight = 1;
                }
            }
            // A single point is left where it was; the spans above are used only for two points or
            // more.
            if (points.Count >= 2)
            {
                int i = 1;
                while (i < (points.Count - 1))
                {
                    // Points (0,0), (5,10), (10,20) stretched to (100,100)–(120,140): the inner X
                    // is 5 × 20 / 10 + 100 = 110 and the inner Y is 10 × 40 / 20 + 100 = 120. The
                    // cast truncates toward zero.
                    points[i] = new Point((int)((((points[i].X - points[0].X) * toWidth) / ((float)fromWidth)) + l), (int)((((points[i].Y - points[0].Y) * toHeight) / ((float)fromHeight)) + t));
                    i++;
                }
                points[0] = new Point(l, t);
                points[points.Count - 1] = new Point(r, b);
            }
        }
    }
}
