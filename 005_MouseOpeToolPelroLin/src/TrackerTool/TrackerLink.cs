/*
 * Tracks the link points of a polyline and redraws a list of connected graphs with it, clipped to
 * the view. The polyline handling comes from TrackerCrossPoly, while the rubber-band start, the
 * moves and the drawing are replaced here. Moves shift _drawPoints in place instead of rebuilding
 * them from the parent points.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using MouseOpeTool.PelroLin.Base;
    using MouseOpeTool.PelroLin.Graphs;
    using NativeGdi;
    using MouseOpeTool.PelroLin.FocusTool;

    public partial class TrackerLink : TrackerCrossPoly
    {
        /// <summary>
        /// Graphs drawn together with the tracker and searched by IsCrossLine and GetCrossLineRect.
        /// </summary>
        private List<GraphBase> m_graphsLink;
        private Control m_tackerWnd;

        /// <summary>
        /// Sets the move cursor, keeps ctl and passes the link bounds to GraphsDraw; returns true.
        /// </summary>
        public override bool TrackRubberBand(Control ctl, Point point)
        {
            Rectangle empty = Rectangle.Empty;
            GetRect(ref empty);
            ctl.Cursor = Cursors.SizeAll;

            this.m_tackerWnd = ctl;
            GraphsDraw(empty);

            return true;
        }

        /// <summary>
        /// Content drags shift by the whole offset. The corner, left, top-left and bottom foci
        /// shift by half, with integer division, so sz (9,−5) gives (4,−2). The other listed foci
        /// leave the points as they are.
        /// </summary>
        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
            switch (focus)
            {
                case Focus.eFocusContent:
                    TrackerHelper.MovePointsSize(sz, this._drawPoints);
                    break;

                case Focus.eFocusCorner:
                case Focus.eFocusMoveLeft:
                case Focus.eFocusTopLeft:
                case Focus.eFocusMoveBottom:
                    TrackerHelper.MovePointsSize(new Size(sz.Width / 2, sz.Height / 2), this._drawPoints);
                    break;

                case Focus.eFocusMoveRight:
                case Focus.eFocusBottomRight:
                case Focus.eFocusMoveTop:
                case Focus.eFocusTopRight:
                case Focus.eFocusBottomLeft:
                    break;
            }
        }

        private void Draw(IntPtr hdc, Rectangle rcView)
        {
            // The clip is narrowed to rcView for the graphs, then IntPtr.Zero is selected, which
            // for GDI's SelectClipRgn removes the clip region.
            NativeGdi.PelroLinGraphics.IntersectClip(hdc, rcView);
            foreach (var base2 in this.m_graphsLink)
            {
                base2.Draw(hdc);
            }
            NativeGdi.PelroLinGraphics.SelectClipRgn(hdc, IntPtr.Zero);
        }

        protected override void TrackerDraw(IntPtr hdc, bool bDraw, bool bErase)
        {
            // The polyline is drawn first through the base class, then the graphs over it.
            base.TrackerDraw(hdc, bDraw, bErase);
            this.Draw(hdc, MCViewGlobal.ClientRect);
        }
        
        /// <summary>
        /// True when pt lies inside the NodeRect of any graph; an empty list gives false.
        /// </summary>
        private bool IsCrossLine(Point pt)
        {
            foreach (GraphBase base2 in this.m_graphsLink)
            {
                if (base2.NodeRect.Contains(pt))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Tests a 2×2 box whose corner is 10 pixels up and left of pt, so pt (50,50) gives
        /// (40,40,2,2). Returns the first graph NodeRect that holds the whole box, or
        /// Rectangle.Empty.
        /// </summary>
        private Rectangle GetCrossLineRect(Point pt)
        {
            Rectangle empty = Rectangle.Empty;
            Rectangle rectangle2 = Rectangle.Empty;
            rectangle2 = new Rectangle(pt.X - 10, pt.Y - 10, 2, 2);
            foreach (var list in this.m_graphsLink)
            {
                empty = list.NodeRect;
                if (empty.Contains(rectangle2))
                {
                    return empty;
                }
            }
            return Rectangle.Empty;
        }
    }
}
