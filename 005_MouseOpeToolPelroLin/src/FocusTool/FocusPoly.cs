/*
 * Polygon focus holding a bounding rectangle and a lock flag; Init, Draw and both HitTest
 * overrides leave that state untouched, and HitTest returns null.
 */
using System.Drawing ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    public class FocusPoly : Focus
    {
        private Rectangle rc;
        private bool bLock;

        #region Property
        private Rectangle Rect
        {
            get { return default(Rectangle); }
            set { }
        }

        /// <summary>
        /// The new modifier hides the base IsLock only within this class; code holding a Focus
        /// reference still calls the base getter, and both return true.
        /// </summary>
        private new bool IsLock
        {
            get { return true; }
        }
        #endregion

        #region Other method
        protected void Init(Point[] points, bool bLock)
        {
        }
        #endregion

        #region Override Method
        public override Focus HitTest(Point point)
        {
            return default(Focus);
        }

        public override Focus HitTest(Rectangle rect)
        {
            return default(Focus);
        }

        public override void Draw(Graphics gp)
        {
        }
        #endregion
    }
}
