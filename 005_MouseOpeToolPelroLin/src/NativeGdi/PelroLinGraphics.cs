/*
 * Each primitive resolves the handle to a control, converts client coordinates to screen
 * coordinates and draws with ControlPaint's reversible line or frame in the control's back color.
 * When the handle is not a control, coordinates stay unchanged and SystemColors.Control is used.
 * Arcs and pies become polylines: GetArcAngles turns the start and end points into angles,
 * ArcPoints samples the ellipse about every 10 degrees, and DrawLines draws the segments.
 * UnclippedGraphics uses the same GetArcAngles, so the final drawing sweeps the same way as the
 * preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NativeGdi
{
    /// <summary>
    /// 反色（异或）绘图：跟踪时的橡皮筋预览，画两次即擦除。
    /// 不用 gdi32/user32（Mono/Linux 上没有），改用 ControlPaint.DrawReversible* 与 Cursor.Clip。
    /// 传入的 hdc 是控件句柄 (Control.Handle)，坐标是该控件的客户区坐标。
    /// </summary>
    internal static class PelroLinGraphics
    {
        /// <summary>
        /// bRelease 为 false 时把光标限制在控件客户区内，为 true 时解除限制
        /// </summary>
        public static void SetDCClipRect(IntPtr hdc, Control ctl, bool bRelease)
        {
            // Cursor.Clip works in screen coordinates, hence the conversion of the client
            // rectangle; Rectangle.Empty lifts the limit.
            Cursor.Clip = bRelease ? Rectangle.Empty : ctl.RectangleToScreen(ctl.ClientRectangle);
        }

        /// <summary>
        /// 在反色模式下执行绘图
        /// </summary>
        public static void DrawInvert(IntPtr hdc, Action<IntPtr> draw)
        {
            // No mode is switched here, because each primitive is reversible by itself, so the
            // callback simply runs.
            draw(hdc);
        }

        /// <summary>
        /// 反色矩形框；rop2 为原 GDI 的绘图模式 (R2_NOT = 6)，反色框总是取反
        /// </summary>
        public static void DrawInvertRect(IntPtr hdc, Rectangle rect, int rop2)
        {
            Control ctl = Control.FromHandle(hdc);
            Rectangle rc = (ctl != null) ? ctl.RectangleToScreen(rect) : rect;
            // DrawReversibleFrame takes screen coordinates, so the rectangle is converted from the
            // control's client area.
            ControlPaint.DrawReversibleFrame(rc, BackColor(hdc), FrameStyle.Thick);
        }

        public static void DrawLine(IntPtr hdc, Point ptStart, Point ptEnd)
        {
            ControlPaint.DrawReversibleLine(ToScreen(hdc, ptStart), ToScreen(hdc, ptEnd), BackColor(hdc));
        }

        public static void DrawLines(IntPtr hdc, Point[] points)
        {
            // Joins consecutive points, so n points give n - 1 segments; fewer than two points
            // draw nothing.
            for (int i = 1; i < points.Length; i++)
            {
                DrawLine(hdc, points[i - 1], points[i]);
            }
        }

        /// <summary>
        /// 反色弧：从圆心到 ptStart 的射线起，逆时针到圆心到 ptEnd 的射线止（同 GDI Arc）
        /// </summary>
        public static void DrawInvertArc(IntPtr hdc, Rectangle rect, Point ptStart, Point ptEnd)
        {
            DrawLines(hdc, ArcPoints(rect, ptStart, ptEnd));
        }

        /// <summary>
        /// 反色扇形：弧加上两条半径
        /// </summary>
        public static void DrawInvertPie(IntPtr hdc, Rectangle rect, Point ptStart, Point ptEnd)
        {
            Point[] arc = ArcPoints(rect, ptStart, ptEnd);
            Point[] pie = new Point[arc.Length + 2];
            // The centre uses integer halves. An arc of 5 points becomes 7 (centre, the arc,
            // centre again), so the two radii close the shape.
            pie[0] = new Point(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
            arc.CopyTo(pie, 1);
            pie[pie.Length - 1] = pie[0];
            DrawLines(hdc, pie);
        }

        /// <summary>
        /// 弧的起始角与扫过角（度，顺时针为正，同 Graphics.DrawArc）；GDI 默认逆时针，扫过角为负
        /// </summary>
        internal static void GetArcAngles(Rectangle rect, Point ptStart, Point ptEnd, out float startAngle, out float sweepAngle)
        {
            float cx = rect.Left + rect.Width / 2f;
            float cy = rect.Top + rect.Height / 2f;
            startAngle = (float)(Math.Atan2(ptStart.Y - cy, ptStart.X - cx) * 180.0 / Math.PI);
            float endAngle = (float)(Math.Atan2(ptEnd.Y - cy, ptEnd.X - cx) * 180.0 / Math.PI);
            sweepAngle = endAngle - startAngle;
            // Atan2 on screen coordinates (y down) measures clockwise, and pushing the sweep below
            // zero makes it run counterclockwise. Start 0 and end 90 give -270, while equal points
            // give -360, a full ellipse.
            while (sweepAngle >= 0)
            {
                sweepAngle -= 360;
            }
        }

        private static Point[] ArcPoints(Rectangle rect, Point ptStart, Point ptEnd)
        {
            float startAngle, sweepAngle;
            GetArcAngles(rect, ptStart, ptEnd, out startAngle, out sweepAngle);
            double a = rect.Width / 2.0;
            double b = rect.Height / 2.0;
            // One point per 10 degrees plus the end point, never fewer than two: a sweep of -270
            // gives 28 points.
            int count = Math.Max(2, (int)(Math.Abs(sweepAngle) / 10) + 1);
            Point[] points = new Point[count];
            for (int i = 0; i < count; i++)
            {
                double t = (startAngle + sweepAngle * i / (count - 1)) * Math.PI / 180.0;
                // This is the ellipse's polar radius at angle t, so each point lies on the ellipse
                // in that direction. For a 200 by 100 rectangle at 90 degrees, r is 50, giving
                // (100, 100). A zero width or height puts every point at the centre.
                double r = (a == 0 || b == 0) ? 0 : a * b / Math.Sqrt(Math.Pow(b * Math.Cos(t), 2) + Math.Pow(a * Math.Sin(t), 2));
                points[i] = new Point((int)Math.Round(rect.Left + a + r * Math.Cos(t)), (int)Math.Round(rect.Top + b + r * Math.Sin(t)));
            }
            return points;
        }

        private static Point ToScreen(IntPtr hdc, Point pt)
        {
            Control ctl = Control.FromHandle(hdc);
            return (ctl != null) ? ctl.PointToScreen(pt) : pt;
        }

        private static Color BackColor(IntPtr hdc)
        {
            Control ctl = Control.FromHandle(hdc);
            return (ctl != null) ? ctl.BackColor : SystemColors.Control;
        }
    }
}
