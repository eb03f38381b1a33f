/*
 * Exercises the TrackerHelper geometry routines on small point sets. They bound a list of points,
 * test whether a point lies on a segment, stretch a polyline to new end points, and merge a
 * segment that lies on another. Each test builds its own points and compares the result with
 * hand-computed coordinates.
 */
using System.Collections.Generic;
using System.Drawing;
using MouseOpeTool.PelroLin.TrackerTool;
using Xunit;

namespace PLCBuilder.Tests.Mouse
{
    public class TrackerHelperTests
    {
        [Fact]
        public void GetRect_BoundsPointsLeftOfAndAboveTheFirst()
        {
            List<Point> points = new List<Point> { new Point(50, 50), new Point(10, 80), new Point(70, 20) };

            // The first point (50,50) is not an extreme. Left 10 and bottom 80 come from the
            // second point, and top 20 and right 70 from the third.
            Assert.Equal(Rectangle.FromLTRB(10, 20, 70, 80), TrackerHelper.GetRect(points));
        }

        [Fact]
        public void IsNearLine_TrueOnTheSegmentFalseBesideIt()
        {
            Point a = new Point(10, 10);
            Point b = new Point(110, 60);

            // (60,35) is the midpoint of (10,10)-(110,60), while (60,70) lies below b and outside
            // the segment's box.
            Assert.True(TrackerHelper.IsNearLine(a, b, new Point(60, 35)));
            Assert.False(TrackerHelper.IsNearLine(a, b, new Point(60, 70)));
            // Inside the box but off the line, for a wide and a tall segment.
            Assert.False(TrackerHelper.IsNearLine(a, b, new Point(60, 55)));
            // For the tall segment (10,10)-(60,110) the midpoint is (35,60); (55,60) is inside the
            // box but 20 pixels to the side of the line.
            Assert.True(TrackerHelper.IsNearLine(new Point(10, 10), new Point(60, 110), new Point(35, 60)));
            Assert.False(TrackerHelper.IsNearLine(new Point(10, 10), new Point(60, 110), new Point(55, 60)));
        }

        [Fact]
        public void MovePoints_StretchesEndsAndScalesInnerPoints()
        {
            List<Point> points = new List<Point> { new Point(0, 0), new Point(50, 20), new Point(100, 40) };

            // The ends map (0,0) to (10,10) and (100,40) to (210,90), so X scales by 200/100 and Y
            // by 80/40. The inner point (50,20) becomes (10+100, 10+40) = (110,50).
            TrackerHelper.MovePoints(10, 10, 210, 90, points);

            Assert.Equal(new[] { new Point(10, 10), new Point(110, 50), new Point(210, 90) }, points);

            // First and last share an X: the inner point keeps its X offset.
            points = new List<Point> { new Point(0, 0), new Point(50, 20), new Point(0, 40) };
            TrackerHelper.MovePoints(10, 10, 10, 90, points);

            // Y still scales by 80/40, so 20 becomes 50. With zero width X is only shifted by 10,
            // so 50 becomes 60.
            Assert.Equal(new[] { new Point(10, 10), new Point(60, 50), new Point(10, 90) }, points);
        }

        [Fact]
        public void MergeLinePoint_JoinsALaterSegmentLyingOnTheFirst()
        {
            // The points are read in pairs as segments (0,0)-(50,0), (50,0)-(50,30) and
            // (30,0)-(40,0); only the third lies on the first.
            Point[] segments = { new Point(0, 0), new Point(50, 0), new Point(50, 0), new Point(50, 30), new Point(30, 0), new Point(40, 0) };
            List<Point> outs = new List<Point>();

            Assert.True(TrackerHelper.MergeLinePoint(segments, outs));

            // The output holds the first segment's start followed by the two points of the segment
            // that lies on it.
            Assert.Equal(new[] { new Point(0, 0), new Point(30, 0), new Point(40, 0) }, outs);
        }
    }
}
