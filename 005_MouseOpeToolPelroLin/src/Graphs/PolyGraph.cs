/*
 * Polygon shape built from a list of outline points; the constructor does not keep the list,
 * Points returns null, Region and GetFlagRegion return Rectangle.Empty, IsHit and IsSelect return
 * true, and Focuses returns null.
 */
using System.Collections.Generic ;
using System.Drawing ;
using MouseOpeTool.PelroLin.FocusTool ;

namespace MouseOpeTool.PelroLin.Graphs
{
    public class PolyGraph : GraphBase
    {
        private List<Point> ptPv;
        #region Constructor
        public PolyGraph(List<Point> outPoints)
        {
        }

        #endregion

        #region Property
        /// <summary>
        /// Returns null instead of a list, so enumerating it without a null check throws
        /// NullReferenceException.
        /// </summary>
        public List<Point> Points
        {
            get
            {
                return default(List<Point>);
            }
        }

        public override Rectangle Region
        {
            get
            {
                return default(Rectangle);
            }
        }
        
        /// <summary>
        /// Private helper returning Rectangle.Empty; Region does not call it.
        /// </summary>
        private Rectangle UserRegion()
        {
            return default(Rectangle);
        }

        #endregion

        #region Override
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
