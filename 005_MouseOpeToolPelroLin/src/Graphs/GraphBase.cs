/*
 * Abstract contract for shapes: each subclass answers point hits, rectangle selection, its
 * bounding region, a per-point flag region and the Focus used to manipulate it.
 */
using System.Drawing ;
using MouseOpeTool.PelroLin.FocusTool ;

namespace MouseOpeTool.PelroLin.Graphs
{
    public abstract class GraphBase
    {
        protected GraphBase()
        {
        }

        public abstract bool IsHit(Point point);

        public abstract bool IsSelect(Rectangle rect);

        public abstract Rectangle Region { get; }

        public abstract Rectangle GetFlagRegion(Point point);

        public abstract Focus Focuses { get; }
    }
}
