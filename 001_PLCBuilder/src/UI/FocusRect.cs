/*
 * Draws a selection frame as a child control laid over its siblings. It shows only a border and
 * fills its inside by painting the siblings beneath it into its own surface, so they stay visible
 * through it. Mouse down, up and double-click go first to the frame and are then passed to the
 * topmost visible sibling under the pointer by calling that sibling's protected handlers through
 * reflection. Both painting and forwarding depend on the frame sitting above its siblings, which
 * OnParentChanged keeps true.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 选中框：放在父控件上、只画出边框的小控件；框内画出下面的兄弟控件（如模块图），
    /// 鼠标的按下、放开和双击也交给下面的控件，不遮住它们
    /// </summary>
    public class FocusRect : Control
    {
        /// <summary>
        /// Pen width of the border in pixels; Inset alignment keeps all of it inside the bounds.
        /// </summary>
        private const int BorderWidth = 3;

        /// <summary>
        /// Protected Control handlers, looked up once, so that a sibling can be made to raise its
        /// own mouse events.
        /// </summary>
        private static readonly MethodInfo onMouseDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly MethodInfo onMouseUp = typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance);
        private static readonly MethodInfo onDoubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Setting Parent adds the frame to the parent's controls, which runs OnParentChanged and
        /// brings it to the front.
        /// </summary>
        public FocusRect(Control parent)
        {
            this.ForeColor = Color.Blue;
            this.Parent = parent;
        }

        /// <summary>
        /// 框的位置和大小
        /// </summary>
        public Rectangle Rect
        {
            get { return this.Bounds; }
            set { this.Bounds = value; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (this.Parent == null)
            {
                base.OnPaintBackground(e);
                return;
            }
            // 由下往上画出与本框相交的兄弟控件
            int index = this.Parent.Controls.GetChildIndex(this);
            for (int i = this.Parent.Controls.Count - 1; i > index; i--)
            {
                Control c = this.Parent.Controls[i];
                if (!c.Visible || !c.Bounds.IntersectsWith(this.Bounds))
                    continue;
                GraphicsState state = e.Graphics.Save();
                // Shifts the origin so the sibling draws in its own client coordinates. With the
                // frame at (10,10) and the sibling at (4,6), the shift is (-6,-4).
                e.Graphics.TranslateTransform(c.Left - this.Left, c.Top - this.Top);
                // The clip rectangle is the frame's area in the sibling's coordinates, (6,4) in
                // the same example.
                PaintEventArgs pe = new PaintEventArgs(e.Graphics, new Rectangle(this.Left - c.Left, this.Top - c.Top, this.Width, this.Height));
                this.InvokePaintBackground(c, pe);
                this.InvokePaint(c, pe);
                e.Graphics.Restore(state);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            using (Pen pen = new Pen(this.ForeColor, BorderWidth))
            {
                pen.Alignment = PenAlignment.Inset;
                // Width-1 and Height-1 keep the right and bottom edges inside the control.
                e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
            }
        }

        /// <summary>
        /// 框下面（父控件坐标中含该点）的兄弟控件
        /// </summary>
        private Control controlBelow(Point point)
        {
            if (this.Parent == null)
                return null;
            // Adds the frame's offset, turning a frame client point into a parent coordinate.
            Point p = new Point(point.X + this.Left, point.Y + this.Top);
            // Searches downward from just beneath the frame and returns the first visible hit,
            // which is the topmost sibling under the point.
            for (int i = this.Parent.Controls.GetChildIndex(this) + 1; i < this.Parent.Controls.Count; i++)
            {
                Control c = this.Parent.Controls[i];
                if (c.Visible && c.Bounds.Contains(p))
                    return c;
            }
            return null;
        }

        private void forwardMouse(MethodInfo method, MouseEventArgs e)
        {
            Control c = this.controlBelow(e.Location);
            // A click at (2,3) in a frame at (50,40) over a sibling at (45,30) reaches the sibling
            // as (7,13).
            if (c != null)
                method.Invoke(c, new object[] { new MouseEventArgs(e.Button, e.Clicks, e.X + this.Left - c.Left, e.Y + this.Top - c.Top, e.Delta) });
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.forwardMouse(onMouseDown, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            this.forwardMouse(onMouseUp, e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // EventArgs carries no position, so the current cursor location is used instead.
            Control c = this.controlBelow(this.PointToClient(Control.MousePosition));
            if (c != null)
                onDoubleClick.Invoke(c, new object[] { e });
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            // Coming to the front puts every sibling at a higher index, the range both painting
            // and hit-testing look through.
            base.OnParentChanged(e);
            // 放在父控件中其它控件的上面
            if (this.Parent != null)
                this.BringToFront();
        }
    }
}
