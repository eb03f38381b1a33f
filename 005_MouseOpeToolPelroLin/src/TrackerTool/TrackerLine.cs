/*
 * Tracks a straight line between a start and an end point, drawn one pixel wide in red.
 * TrackRubberBand chooses a focus from where the mouse lies relative to the start point and then
 * hands the drag to Move with eFocusCorner, which puts the end point at the mouse. Move gives the
 * mouse position to the end point for the corner, right and bottom-right foci and to the start
 * point for the left, top-left and bottom foci; eFocusContent moves both.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using NativeGdi;

    public partial class TrackerLine : Tracker
    {
		private Point m_ptStart;
		private Point m_ptEnd;
		private Point m_ptOldStart;
		private Point m_ptOldEnd;

        public Point StartPoint
        {
            get { return this.m_ptStart; }
            set { this.m_ptStart = value; }
        }

        public Point EndPoint
        {
            get { return this.m_ptEnd; }
            set { this.m_ptEnd = value; }
        }

        protected Point StartOldPoint
        {
            get { return this.m_ptOldStart; }
            set { this.m_ptOldStart = value; }
        }

        protected Point EndOldPoint
        {
            get { return this.m_ptOldEnd; }
            set { this.m_ptOldEnd = value; }
        }


        public TrackerLine(Point ptStart, Point ptEnd)
        {
            this.m_ptStart = ptStart;
            this.m_ptEnd = ptEnd;
        }

        public override bool TrackRubberBand(Control ctl, Point point)
        {
			Rectangle rect = new Rectangle();
            // A horizontal line, with equal Y, skips the drag and only captures the mouse.
            if (this.m_ptStart.Y != this.m_ptEnd.Y)
            {
                IntPtr hDC = ctl.Handle;
                Size sz = new Size(point.X - this.m_ptStart.X, point.Y - this.m_ptStart.Y);
				PelroLinGraphics.SetDCClipRect(hDC, ctl, false);
				DrawLine(hDC, m_ptStart, m_ptEnd);
				// Mouse right and above the start gives eFocusMoveRight, right and below
				// eFocusBottomRight, left and above eFocusTopLeft, left and below
				// eFocusMoveBottom; level with the start or straight above or below it keeps
				// eFocusMove.
				Focus focus = Focus.eFocusMove;
				if (point.X > this.m_ptStart.X)
				{
					if (point.Y < this.m_ptStart.Y)
					{
						focus = Focus.eFocusMoveRight;
					}
					else if (point.Y > this.m_ptStart.Y)
					{
						focus = Focus.eFocusBottomRight;
					}
				}
				else if (point.X < this.m_ptStart.X)
				{
					if (point.Y < this.m_ptStart.Y)
					{
						focus = Focus.eFocusTopLeft;
					}
					else if (point.Y > this.m_ptStart.Y)
					{
						focus = Focus.eFocusMoveBottom;
					}
				}
				GetRect(ref rect);
				this.MoveRect(sz, focus, ref rect);
				DrawLine(hDC, m_ptStart, m_ptEnd);
				PelroLinGraphics.SetDCClipRect(hDC, ctl, true);
                // Move handles eFocusCorner by replacing m_ptEnd, so the end point takes the mouse
                // position.
                this.Move(point, new Size(point.X - this.m_ptEnd.X, point.Y - this.m_ptEnd.Y), Focus.eFocusCorner);
            }

            ctl.Capture = true;
            return true;
        }

		protected void DrawLine(IntPtr hdc, Point startPoint, Point endPoint)
		{
			UnclippedGraphics.DrawLine(hdc, 1, Color.Red, startPoint, endPoint);
		}

		

	//用于激活-显示拖拽
		protected override void TrackerDraw(IntPtr hdc, bool bDraw, bool bErase)
		{
			DrawLine(hdc, m_ptStart, m_ptEnd);
		}

		public override void GetRect(ref Rectangle rect)
		{
			// Width and height come out negative when the end is left of or above the start: start
			// (50,50) with end (20,80) gives width −30, height 30.
			rect = new Rectangle(m_ptStart.X, m_ptStart.Y,m_ptEnd.X - m_ptStart.X,m_ptEnd.Y - m_ptStart.Y);
		}

		protected override void Move(Point ptCurrent, Size sz, Focus focus)
		{
			switch (focus)
			{
				case Focus.eFocusContent:
					// sz1 is ptCurrent's offset from the end point: end (20,80) with ptCurrent
					// (25,90) gives (5,10); the start uses sz instead.
					Size sz1 = new System.Drawing.Size(ptCurrent.X - m_ptEnd.X, ptCurrent.Y - m_ptEnd.Y);

					// Point is a value type, so the moved points are stored back.
					this.m_ptStart = MovePointSize(sz, this.m_ptStart);
					this.m_ptEnd = MovePointSize(sz1, this.m_ptEnd);
					break;

				case Focus.eFocusCorner:
				case Focus.eFocusMoveRight:
				case Focus.eFocusBottomRight:
					this.m_ptEnd = ptCurrent;
					break;

				case Focus.eFocusMoveLeft:
				case Focus.eFocusTopLeft:
				case Focus.eFocusMoveBottom:
					this.m_ptStart=ptCurrent;
					break;
			}	
		}
        
	}
}
