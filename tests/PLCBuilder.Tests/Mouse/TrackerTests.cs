/*
 * Drives the line, arc and cross-polyline trackers against a real shown Form. It checks how
 * rubber-band drags, content moves, cursor feedback and point snapping change their points.
 * ShowForm gives each window test a visible 300x240 form, so mouse capture and cursors have a live
 * window, and the drag tests release capture by hand before the form is disposed. Two private
 * probe subclasses reach protected members: CrossPolyProbe sets creation mode, reads the stored
 * points and calls the snapping and mouse-down handlers, and LineProbe calls Move with content
 * focus. The WinForms collection keeps these tests from running in parallel with the other tests
 * in that collection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MouseOpeTool.PelroLin.TrackerTool;
using Xunit;

namespace PLCBuilder.Tests.Mouse
{
    /// <summary>
    /// Trackers driven on a shown Form (needs the X display .ci/run provides).
    /// </summary>
    [Collection("WinForms")]
    public class TrackerTests
    {
        /// <summary>
        /// Show followed by DoEvents lets the window be created and processed before a tracker
        /// draws on it or captures the mouse.
        /// </summary>
        private static Form ShowForm()
        {
            Form form = new Form { ClientSize = new Size(300, 240) };
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void TrackerLine_DragMovesTheEndToTheMouse()
        {
            using (Form form = ShowForm())
            {
                TrackerLine line = new TrackerLine(new Point(20, 20), new Point(120, 80));

                // TrackRubberBand returns true and leaves the form holding mouse capture, which is
                // released by hand below.
                Assert.True(line.TrackRubberBand(form, new Point(200, 150)));

                Assert.Equal(new Point(20, 20), line.StartPoint);
                // The start stays put and only the end follows the mouse to (200,150).
                Assert.Equal(new Point(200, 150), line.EndPoint);
                Assert.True(form.Capture);
                form.Capture = false;
            }
        }

        [Fact]
        public void TrackerLine_HorizontalLineIsNotDragged()
        {
            using (Form form = ShowForm())
            {
                TrackerLine line = new TrackerLine(new Point(20, 50), new Point(120, 50));

                line.TrackRubberBand(form, new Point(200, 150));

                // With both ends at y 50, the drag leaves the end at (120,50) instead of moving it
                // to the mouse.
                Assert.Equal(new Point(120, 50), line.EndPoint);
                form.Capture = false;
            }
        }

        [Fact]
        public void TrackerLine_ContentMoveStoresTheMovedPoints()
        {
            LineProbe line = new LineProbe(new Point(20, 20), new Point(120, 80));

            // With content focus, the start is shifted by the size, (20,20)+(10,10) = (30,30). The
            // end lands on the current point (130,90), which equals (120,80)+(10,10).
            line.MoveContent(new Point(130, 90), new Size(10, 10));

            Assert.Equal(new Point(30, 30), line.StartPoint);
            Assert.Equal(new Point(130, 90), line.EndPoint);
        }

        [Fact]
        public void TrackerMove_SetsTheCursorForTheHandleUnderTheMouse()
        {
            using (Form form = ShowForm())
            {
                TrackerLine line = new TrackerLine(new Point(20, 20), new Point(120, 80));

                // Corner focus on the end point gives the diagonal resize cursor; move focus, and
                // top focus on a line, both give SizeAll.
                line.TrackerMove(form, new Point(120, 80), Tracker.Focus.eFocusCorner);
                Assert.Equal(Cursors.SizeNWSE, form.Cursor);

                line.TrackerMove(form, new Point(60, 50), Tracker.Focus.eFocusMove);
                Assert.Equal(Cursors.SizeAll, form.Cursor);

                line.TrackerMove(form, new Point(60, 20), Tracker.Focus.eFocusTop);
                Assert.Equal(Cursors.SizeAll, form.Cursor);
            }
        }

        [Fact]
        public void TrackerArc_GetPointsSnapsEndsToTheSelectionSquare()
        {
            TrackerArc arc = new TrackerArc(new Rectangle(-50, -40, 100, 100), new Point(0, 60), new Point(0, -40), false);
            Point ptStart = Point.Empty;
            Point ptEnd = Point.Empty;

            // The square has side 42 and is centred at (0,10), the middle of the points' box. Its
            // half side of 21 puts the start at y 10+21 = 31 and the end at y 10-21 = -11, both on
            // x 0.
            arc.GetPoints(ref ptStart, ref ptEnd);

            // Side sqrt(2 * 60^2) / 2 = 42, centred on the points' box (0,-40)-(0,60).
            Assert.Equal(new Point(0, 31), ptStart);
            Assert.Equal(new Point(0, -11), ptEnd);
        }

        [Fact]
        public void TrackerCrossPoly_DragOfAFinishedPolylineKeepsItsBounds()
        {
            using (Form form = ShowForm())
            {
                // An L-shaped finished polyline; after a drag at (40,40) it must still report the
                // box of its three points, (10,10)-(100,80).
                List<Point> points = new List<Point> { new Point(100, 10), new Point(100, 80), new Point(10, 80) };
                TrackerCrossPoly poly = new TrackerCrossPoly(points);
                Rectangle rect = Rectangle.Empty;

                Assert.True(poly.TrackRubberBand(form, new Point(40, 40)));
                poly.GetRect(ref rect);

                Assert.True(form.Capture);
                Assert.Equal(Rectangle.FromLTRB(10, 10, 100, 80), rect);
                form.Capture = false;
            }
        }

        [Fact]
        public void TrackerCrossPoly_DragWithFewerThanTwoPointsDrawsNothing()
        {
            using (Form form = ShowForm())
            {
                // A single point forms no segment, so the drag must finish without throwing.
                TrackerCrossPoly poly = new TrackerCrossPoly(new List<Point> { new Point(30, 30) });

                Exception error = Record.Exception(() => poly.TrackRubberBand(form, new Point(40, 40)));

                Assert.Null(error);
                form.Capture = false;
            }
        }

        [Fact]
        public void TrackerCrossPoly_CornerNearlyInLineIsSnappedOrthogonal()
        {
            CrossPolyProbe poly = new CrossPolyProbe();

            // (11,90) is one pixel off the vertical through (10,10), so its X snaps to 10; (90,11)
            // likewise has its Y snapped to 10.
            Assert.Equal(new Point(10, 90), poly.Snap(new Point(11, 90), new Point(10, 10), new Point(10, 10)));
            Assert.Equal(new Point(90, 10), poly.Snap(new Point(90, 11), new Point(10, 10), new Point(10, 10)));
        }

        [Fact]
        public void TrackerCrossPoly_SnapKeepsThePointOnTheCursorSideOfThePrevious()
        {
            // In both cases below, the result keeps the previous point's other coordinate, 10, and
            // lands on the cursor's side of it.
            CrossPolyProbe poly = new CrossPolyProbe();

            // Near-horizontal, previous point above the cursor: pushed below it.
            Assert.Equal(new Point(10, 13), poly.Snap(new Point(50, 8), new Point(10, 2), Point.Empty));
            // Near-vertical, previous point left of the cursor: pushed right of it.
            Assert.Equal(new Point(13, 10), poly.Snap(new Point(8, 50), new Point(2, 10), Point.Empty));
        }

        [Fact]
        public void TrackerCrossPoly_MouseMoveDuringCreationMovesTheOpenEnd()
        {
            using (Form form = ShowForm())
            {
                CrossPolyProbe poly = new CrossPolyProbe();
                // Creation mode is switched on before the press, so the press at (20,20) becomes
                // the first stored point.
                poly.Create = true;
                poly.Press(new Point(20, 20));

                poly.TrackerMove(form, new Point(60, 25), Tracker.Focus.eFocusContent);
                // The second move replaces the open end set by the first instead of appending,
                // which leaves exactly two points.
                poly.TrackerMove(form, new Point(90, 30), Tracker.Focus.eFocusContent);

                Assert.Equal(new[] { new Point(20, 20), new Point(90, 30) }, poly.OldPoints);
            }
        }

        /// <summary>
        /// Exposes protected TrackerCrossPoly members; the empty list gives a polyline with no
        /// points yet.
        /// </summary>
        private class CrossPolyProbe : TrackerCrossPoly
        {
            public CrossPolyProbe()
                : base(new List<Point>())
            {
            }

            public bool Create
            {
                set { this._isCreate = value; }
            }

            public List<Point> OldPoints
            {
                get { return this._oldPoints; }
            }

            public Point Snap(Point ptOwner, Point ptOld, Point ptTracker)
            {
                return this.GenerateCrossPoint(ptOwner, ptOld, ptTracker);
            }

            public void Press(Point point)
            {
                this.OnMouseDown(point);
            }
        }

        /// <summary>
        /// Exposes the protected Move with content focus, so a move can be checked without a
        /// window.
        /// </summary>
        private class LineProbe : TrackerLine
        {
            public LineProbe(Point ptStart, Point ptEnd)
                : base(ptStart, ptEnd)
            {
            }

            public void MoveContent(Point ptCurrent, Size sz)
            {
                this.Move(ptCurrent, sz, Focus.eFocusContent);
            }
        }
    }
}
