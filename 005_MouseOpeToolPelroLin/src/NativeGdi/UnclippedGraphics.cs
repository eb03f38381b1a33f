/*
 * Each call creates a Graphics for the control, or from the raw window handle when it is not a
 * control, draws one shape, and disposes the Graphics and any pen it made. Lines take the caller's
 * width and color, while ellipses, arcs and pies use the black stock pen. Arcs and pies get their
 * angles from PelroLinGraphics.GetArcAngles, so they sweep the same way as the reversible preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace NativeGdi
{
    /// <summary>
    /// 直接在控件上绘图（复制模式）。
    /// 不用 gdi32（Mono/Linux 上没有），改用 Graphics；传入的 hdc 是控件句柄 (Control.Handle)。
    /// </summary>
    internal static class UnclippedGraphics
    {
        public static void DrawLine(IntPtr hdc, int width, Color color, Point ptStart, Point ptEnd)
        {
            using (Graphics g = GetGraphics(hdc))
            using (Pen pen = new Pen(color, width))
            {
                g.DrawLine(pen, ptStart, ptEnd);
            }
        }

        public static void DrawEllipse(IntPtr hdc, Rectangle rect)
        {
            using (Graphics g = GetGraphics(hdc))
            {
                g.DrawEllipse(Pens.Black, rect);
            }
        }

        public static void DrawArc(IntPtr hdc, Rectangle rect, Point ptStart, Point ptEnd)
        {
            // A rectangle without area draws nothing.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            float startAngle, sweepAngle;
            PelroLinGraphics.GetArcAngles(rect, ptStart, ptEnd, out startAngle, out sweepAngle);
            using (Graphics g = GetGraphics(hdc))
            {
                g.DrawArc(Pens.Black, rect, startAngle, sweepAngle);
            }
        }

        public static void DrawPie(IntPtr hdc, Rectangle rect, Point ptStart, Point ptEnd)
        {
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            float startAngle, sweepAngle;
            PelroLinGraphics.GetArcAngles(rect, ptStart, ptEnd, out startAngle, out sweepAngle);
            using (Graphics g = GetGraphics(hdc))
            {
                g.DrawPie(Pens.Black, rect, startAngle, sweepAngle);
            }
        }

        private static Graphics GetGraphics(IntPtr hdc)
        {
            Control ctl = Control.FromHandle(hdc);
            // Drawing through this Graphics is not retained and lasts only until the control
            // repaints.
            return (ctl != null) ? ctl.CreateGraphics() : Graphics.FromHwnd(hdc);
        }
    }
}
