using System.Drawing;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 选中框：放在父控件上、只画出边框的小控件（内部挖空，不遮住下面的内容）
    /// </summary>
    public class FocusRect : Control
    {
        private const int BorderWidth = 3;

        public FocusRect(Control parent)
        {
            this.BackColor = Color.Blue;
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

        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            // 只保留边框一圈
            Region region = new Region(new Rectangle(0, 0, this.Width, this.Height));
            region.Exclude(new Rectangle(BorderWidth, BorderWidth, this.Width - 2 * BorderWidth, this.Height - 2 * BorderWidth));
            this.Region = region;
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            // 放在父控件中其它控件的上面
            if (this.Parent != null)
                this.BringToFront();
        }
    }
}
