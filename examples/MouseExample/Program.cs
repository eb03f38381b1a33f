using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MouseOpeTool.PelroLin.TrackerTool;

namespace MouseExample
{
    /// <summary>
    /// Drives TrackerLine and TrackerHelper on a Form (run under Xvfb) and prints the results.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Form form = new Form { Text = "MouseExample", ClientSize = new Size(320, 240) };
            form.Show();
            Application.DoEvents();

            // Drag the end of a line to the mouse point.
            TrackerLine line = new TrackerLine(new Point(20, 20), new Point(120, 80));
            line.TrackRubberBand(form, new Point(200, 150));
            Console.WriteLine("line start: " + line.StartPoint + "  end: " + line.EndPoint);

            // The cursor for the handle under the mouse.
            line.TrackerMove(form, new Point(200, 150), Tracker.Focus.eFocusCorner);
            Console.WriteLine("cursor over corner: " + form.Cursor);
            form.Capture = false;

            // Geometry helpers on the line's points plus a third one.
            List<Point> points = new List<Point> { line.EndPoint, new Point(60, 210), line.StartPoint };
            Console.WriteLine("bounding rect: " + TrackerHelper.GetRect(points));
            Console.WriteLine("(110,85) near line: " + TrackerHelper.IsNearLine(line.StartPoint, line.EndPoint, new Point(110, 85)));
            Console.WriteLine("(110,140) near line: " + TrackerHelper.IsNearLine(line.StartPoint, line.EndPoint, new Point(110, 140)));
            TrackerHelper.MovePoints(0, 0, 100, 100, points);
            Console.WriteLine("stretched to (0,0)-(100,100): " + string.Join(" ", points));

            // A polyline whose first and last points share an X, moved 10 to the right.
            List<Point> bend = new List<Point> { new Point(20, 20), new Point(60, 40), new Point(20, 80) };
            TrackerHelper.MovePoints(30, 20, 30, 80, bend);
            Console.WriteLine("bend moved to x=30: " + string.Join(" ", bend));

            form.Close();
        }
    }
}
