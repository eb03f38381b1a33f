/*
 * Derives from FocusRect a focus that draws nothing and whose HitTest overloads return null for
 * both points and rectangles; its Rect property returns Rectangle.Empty and ignores assignments.
 */
using System.Drawing ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    public class FocusNull : FocusRect
    {
        private Rectangle rc;

        #region Property
        private Rectangle Rect
        {
            get { return default(Rectangle); }
            set { }
        }
        #endregion

        #region Other method
        public override void Draw(Graphics gp)
        {
        }

        public override Focus HitTest(Point point)
        {
            return default(Focus);
        }

        public override Focus HitTest(Rectangle rect)
        {
            return default(Focus);
        }
        #endregion
    }
}
