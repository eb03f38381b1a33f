/*
 * Base class for the drag trackers. Each subclass draws its shape, moves it by a mouse offset and
 * reports its bounds through the abstract TrackRubberBand, TrackerDraw, Move and GetRect, while
 * this class supplies the cursor per focus, shifting a rectangle by focus and clamping it into
 * RangeRect. The begin, end and mouse hooks here all return true unless a subclass overrides them.
 * RangeRect stays empty until it is set, and while it is empty no clamping happens. The user32
 * capture calls let the mouse be held while a drag runs.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Drawing;
	using System.Runtime.InteropServices;
    using System.Windows.Forms;


    public abstract partial class Tracker
    {
		/// <summary>
		/// Pixel tolerance the subclasses share: two positions whose aligned distance is 10 or less
		/// count as close enough to snap or to merge.
		/// </summary>
		public const int min_space = 10;
        /// <summary>
        /// Sends all mouse input to hWnd and returns the window that held capture before, or
        /// IntPtr.Zero.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr SetCapture(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern Boolean ReleaseCapture();

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetCapture();

        private Control m_trackerWnd;
        private Focus m_Focus;
		/// <summary>
		/// True after the parameterless constructor; TrackerArc sets it again when a drag leaves
		/// the arc rectangle.
		/// </summary>
		private bool m_bMoveOnly;
        private bool m_bHandled;
		/// <summary>
		/// Bounds that AdjustToRange keeps a rectangle inside; while empty there is no limit.
		/// </summary>
		private Rectangle m_rangeRect;

        public abstract bool TrackRubberBand(Control ctl, Point point);

        private Control TrackerWnd
        {
            get { return this.m_trackerWnd; }
            set { this.m_trackerWnd = value; }
        }

        private Focus CurrentFocus
        {
            get { return this.m_Focus; }
            set { this.m_Focus = value; }
        }

        private bool IsHandled
        {
            get { return this.m_bHandled; }
            set { this.m_bHandled = value; }
        }

		protected bool IsMoveOnly
		{
			get { return this.m_bMoveOnly; }
			set { this.m_bMoveOnly = value; }
		}

		public Rectangle RangeRect
		{
			get { return this.m_rangeRect; }
			set { this.m_rangeRect=value; }
		}

		protected Tracker()
		{
			this.m_bMoveOnly = true;
		}

		protected Tracker(bool bMoveOnly)
        {
			IsMoveOnly = bMoveOnly;
        }

        public virtual bool TrackBegin()
        {
            return true;
        }

        public virtual bool TrackEnd()
        {
            return true;
        }

        protected virtual bool OnMouseUp(Point point)
        {
            return true;
        }

        protected virtual bool OnMouseDown(Point point)
        {
            return true;
        }

        protected virtual bool OnMouseDBClick(Point point)
        {
            return true;
        }

        protected virtual bool HandleEnd()
        {
            return true;
        }

        private Point GetPoint(int lParam)
        {
            return new Point(LoWords(lParam), HiWords(lParam));
        }

		/// <summary>
		/// Returns its argument as it is, so every distance and offset that callers pass through
		/// here stays in raw pixels.
		/// </summary>
		public static int AlignToGrid(int x)
		{
			return x;
		}

        /// <summary>
        /// Only sets the cursor and returns true; foci other than move, corner and content keep the
        /// control's current cursor.
        /// </summary>
        public virtual bool TrackerMove(Control ctl, Point point, Focus focus)
        {
            Cursor cursor = ctl.Cursor;
            switch (focus)
            {
                case Focus.eFocusMove:
                    cursor = Cursors.SizeAll;
                    break;
                case Focus.eFocusCorner:
                    cursor = Cursors.SizeNWSE;
                    break;
                case Focus.eFocusContent:
                    cursor = Cursors.SizeAll;
                    break;
            }
            ctl.Cursor = cursor;

            return true;
        }


		/// <summary>
		/// Rebuilds rect from edge coordinates, so the width is right minus left: edges
		/// (10,20,50,80) give X 10, Y 20, width 40, height 60.
		/// </summary>
		private void InflateRect(ref Rectangle rect, int left, int top, int right, int bottom)
		{
			rect = new Rectangle(left,top, right-left, bottom-top);
		}


		protected bool MoveRect(Size sz, Focus focus, ref Rectangle rect)
		{
			int l;
			int t;
			int r;
			int b;
			
			l = rect.Left;
			t = rect.Top;
			r = rect.Right;
			b = rect.Bottom;

			// Every resize focus passes the rectangle's own edges to InflateRect, which gives back
			// the same rectangle, so only the move foci apply sz; foci with no case, such as
			// eFocusCorner, leave rect as it was.
			switch (focus)
			{
				case Focus.eFocusCenter:
					InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusOutside:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusTop:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusBottom:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusLeft:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusRight:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusContent:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusTopLeft:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusTopRight:
						InflateRect(ref rect, l, t, r, b);
					break;

				case Focus.eFocusBottomLeft:
						InflateRect(ref rect, l, t, r, b);
					break;	

				case Focus.eFocusBottomRight:
						InflateRect(ref rect, l, t, r, b);
					break;	

				// Moves by both parts of sz and keeps the size: (10,10,40,40) with sz (5,−3)
				// becomes (15,7,40,40).
				case Focus.eFocusMove:
					rect=new Rectangle(rect.Left + AlignToGrid(sz.Width),rect.Top + AlignToGrid(sz.Height),rect.Width,rect.Height);
					break;
				// The vertical move foci change only Y and the horizontal ones only X; width and
				// height never change here.
				case Focus.eFocusMoveTop:
					rect=new Rectangle(rect.Left ,rect.Top + AlignToGrid(sz.Height),rect.Width,rect.Height);
					break;
				case Focus.eFocusMoveBottom:
					rect=new Rectangle(rect.Left ,rect.Top + AlignToGrid(sz.Height),rect.Width,rect.Height);
					break;
				case Focus.eFocusMoveLeft:
					rect=new Rectangle(rect.Left + AlignToGrid(sz.Width),rect.Top,rect.Width,rect.Height);
					break;
				case Focus.eFocusMoveRight:
					rect=new Rectangle(rect.Left + AlignToGrid(sz.Width),rect.Top,rect.Width,rect.Height);
					break;
			}

			// No path returns anything but true.
			return true;
		}


		/// <summary>
		/// Slides rect back inside RangeRect without resizing it, testing right before left and top
		/// before bottom. Range (0,0,100,100) with rect X 80, width 30: Right 110 &gt; 100, so X
		/// becomes 70. A rect wider than the range ends up flush with the right edge, because the
		/// left test is skipped. The returned size stays (0,0) whatever moved.
		/// </summary>
		protected Size AdjustToRange(ref Rectangle rect)
		{
			Size szChange=new Size(0,0);
			if(RangeRect.IsEmpty == false)
			{
				int W=rect.Width;
				int H=rect.Height;
				
				if(rect.Right >RangeRect.Right)
				{
					rect=new Rectangle(RangeRect.Right-W,rect.Top,W,H);
				}
				else if(rect.Left < RangeRect.Left)
				{
					rect=new Rectangle(RangeRect.Left,rect.Top,W,H);
				}


     			if(rect.Top < RangeRect.Top)
				{
					rect=new Rectangle(rect.Left,RangeRect.Top,W,H);
				}
				else if(rect.Bottom > RangeRect.Bottom)
				{
					rect=new Rectangle(rect.Left,RangeRect.Bottom-H,W,H);
				}
			}

			return szChange;
		}

        protected abstract void TrackerDraw(IntPtr hdc, bool bDraw, bool bErase);
        /// <summary>
        /// ptCurrent is the mouse position and sz the offset from the drag anchor; each subclass
        /// decides per focus which of its points follow.
        /// </summary>
        protected abstract void Move(Point ptCurrent, Size sz, Focus focus);

		public abstract void GetRect(ref Rectangle rect);

    }
}
