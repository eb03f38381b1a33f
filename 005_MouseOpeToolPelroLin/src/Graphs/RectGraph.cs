/*
 * Rectangle shape created with a bounds rectangle and a move-only flag, neither of which the
 * constructor stores; Region and GetFlagRegion return Rectangle.Empty, IsHit and IsSelect answer
 * true for any input, and Focuses returns null.
 */
using System.Drawing ;
using MouseOpeTool.PelroLin.FocusTool ;

namespace MouseOpeTool.PelroLin.Graphs
{
    public class RectGraph : GraphBase
    {
        private Rectangle _rect;
        /// <summary>
        /// Stays false, because the constructor ignores moveOnly.
        /// </summary>
        private bool _bMoveOnly;

        #region Constructor
        public RectGraph(Rectangle rect, bool moveOnly)
        {
        }

        #endregion

        #region Property
        public override Rectangle Region
        {
            get
            {
                return default(Rectangle);
            }
        }

        #endregion

        #region Overrides
        public override Rectangle GetFlagRegion(Point point)
        {
            return default(Rectangle);
        }

        public override bool IsHit(Point point)
        {
            return true;
        }

        public override bool IsSelect(Rectangle rect)
        {
            return true;
        }

        public override Focus Focuses
        {
            get
            {
                return default ;
            }
        }

        #endregion
    }
}
