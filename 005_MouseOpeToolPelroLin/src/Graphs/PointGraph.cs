/*
 * Point shape built from a location and a half side length for its mark; every query answers with
 * a constant: IsHit and IsSelect return true, Region, GetFlagRegion and Location return empty
 * values, and Focuses returns null.
 */
using System.Drawing ;
using MouseOpeTool.PelroLin.FocusTool ;

namespace MouseOpeTool.PelroLin.Graphs
{
    public class PointGraph : GraphBase
    {
        private Point point;

        private int nPointMarkLength;

        #region Constructor
        /// <summary>
        /// Neither point nor sideHalfLen is stored, so the point and nPointMarkLength fields keep
        /// their default values.
        /// </summary>
        public PointGraph(Point point, int sideHalfLen)
        {
        }

        #endregion

        #region Property
        public Point Location
        {
            get
            {
                return default(Point);
            }
        }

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

        public override Focus Focuses
        {
            get
            {
                return default ;
            }
        }

        #endregion

        #region Implements

        /// <param name="point">工件坐标</param>
        /// <returns>true：命中；false：未命中</returns>
        public override bool IsHit(Point point)
        {
            // Returns true for any point, so every click counts as a hit.
            return true;
        }

        public override bool IsSelect(Rectangle rect)
        {
            return true;
        }
        #endregion
    }
}
