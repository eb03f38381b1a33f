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
            TrackerHelper.MovePoints(0, 0, 100, 100, points);
            Console.WriteLine("stretched to (0,0)-(100,100): " + string.Join(" ", points));

            form.Close();
        }
    }
}
