/*
 * Provides a rectangular focus handle with shared colours for frame, fill, polygon points and lock
 * state; its Draw does nothing and both HitTest overloads return null.
 */
using System.Drawing ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    public class FocusCursorRect : Focus
    {
        /// <summary>
        /// These colours are static and writable, so changing one affects every instance that reads
        /// it.
        /// </summary>
        public static Color sc_crFrame = Color.Black;
        public static Color sc_crFill = Color.Blue;
        public static Color sc_crPolyPt = Color.Yellow;
        public static Color sc_crLock = Color.Blue;

        private Rectangle rc;

        #region Property
        private Rectangle FocusRect
        {
            get { return default(Rectangle); }
            set { }
        }
        public Color FillColor { get; set; }
        #endregion

        #region Override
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
