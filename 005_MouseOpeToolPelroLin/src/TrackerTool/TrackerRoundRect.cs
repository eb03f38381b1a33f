/*
 * Rounded-rectangle tracker that extends TrackerRect with a radius and overrides its Draw hook;
 * the override draws nothing.
 */
using System.Drawing ;

namespace MouseOpeTool.PelroLin.TrackerTool
{
    public class TrackerRoundRect : TrackerRect
    {
        private int nRadius;

        #region Constructor
        public TrackerRoundRect(Rectangle rect, int radius)
        {
        }

        #endregion

        #region Property
        /// <summary>
        /// 半径
        /// </summary>
        public int Radius
        {
            get
            {
                return default(int);
            }
            // The setter discards its value and the getter returns 0, and the constructor does not
            // set nRadius either.
            set
            {
            }
        }

        #endregion

        #region Other method
        protected override void Draw(System.IntPtr hdc, Rectangle rect)
        {
        }

        #endregion
    }
}
