/*
 * Keeps the TrackerRect tracking and only changes the drawing, so the tracked rectangle shows as
 * the ellipse that fits inside it.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Drawing;

    public class TrackerEllipse : TrackerRect
    {
        public TrackerEllipse(Rectangle rect) : base(rect)
        { 
        }

        protected override void Draw(IntPtr hdc, Rectangle rect)
        {
            NativeGdi.UnclippedGraphics.DrawEllipse(hdc, rect);
        }
    }
}
