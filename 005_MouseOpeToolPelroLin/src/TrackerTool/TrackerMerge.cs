/*
 * Tracks a rectangle that drags a group of graphs with it. While dragging, Move passes the aligned
 * mouse point to TrackerRect to move the rectangle and then shifts the chosen related graphs by
 * the offset. On mouse-up the first graph's NodeName decides how the graphs are placed at the drop
 * point before TrackerRect finishes.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using MouseOpeTool.PelroLin.Base;
    using MouseOpeTool.PelroLin.Graphs;
    using NativeGdi;
    using MouseOpeTool.PelroLin.FocusTool;

    public class TrackerMerge : TrackerRect
    {
        /// <summary>
        /// OnMouseUp and Move read entry 0, so the list needs at least one graph.
        /// </summary>
        private List<GraphBase> m_graphsMerge;
        /// <summary>
        /// Subtracted from the drop point when cross nodes are placed, and exposed through UpPoint.
        /// </summary>
        private Point m_ptUp;
        private Rectangle m_rectTracker;
        private Rectangle m_rectBase;

        public TrackerMerge(Rectangle rect, List<GraphBase> flags)
            : base(rect)
        {
            
            this.m_graphsMerge = flags;
        }

        public Point UpPoint
        {
            get { return this.m_ptUp; }
        }

        protected override bool OnMouseUp(Point point)
        {
            GraphBase base2 = this.m_graphsMerge[0];
            Rectangle rect = base2.Rectangle;
            point.X = Tracker.AlignToGrid(point.X);
            point.Y = Tracker.AlignToGrid(point.Y);
            // A rectangle the size of the first graph, centred on the drop point: drop (100,100)
            // with size 40×20 gives (80,90,40,20).
            Rectangle rectangle2 = new Rectangle(point.X - (rect.Width / 2), point.Y - (rect.Height / 2), rect.Width, rect.Height);
            rect = base2.Rectangle;
            bool flag = true;
            // A graph named CrossNode is cast to FlowFork, and the cast throws for any other type.
            // The CrossNode graphs get the drop point minus m_ptUp only when the node is a join or
            // a select, or when the centred rectangle differs from where the node already is.
            if (base2.NodeName == "CrossNode")
            {
                if ((((FlowFork)base2).IsJoin || ((FlowFork)base2).IsSelect) || (rect != rectangle2))
                {
                    foreach (GraphBase base3 in this.GetMergeGraphs(FlagTypeEnum.CrossNode))
                    {
                        GraphBase base4 = base3;
                        Point pt = point;
                        pt.X = Tracker.AlignToGrid(pt.X);
                        pt.Y = Tracker.AlignToGrid(pt.Y);
                        pt.X -= this.m_ptUp.X;
                        pt.Y -= this.m_ptUp.Y;
                        base4.Move(pt);
                    }
                }
                return base.OnMouseUp(point);
            }
            if (base2.NodeName == "TransNode")
            {
                // Each graph gets the drop point minus the location of the first merged graph's
                // NodeRect: drop (120,80) with location (100,60) passes (20,20). ElementAt(0)
                // throws if GetMergeGraphs returns nothing.
                IEnumerable<GraphBase> mergeGraphs = this.GetMergeGraphs(FlagTypeEnum.TransNode);
                Point point3 = mergeGraphs.ElementAt(0).NodeRect.Location;
                foreach (GraphBase base5 in mergeGraphs)
                {
                    GraphBase base6 = base5;
                    Point point4 = point;
                    Point point5 = point3;
                    point4.X = Tracker.AlignToGrid(point4.X);
                    point4.Y = Tracker.AlignToGrid(point4.Y);
                    point5.X = Tracker.AlignToGrid(point5.X);
                    point5.Y = Tracker.AlignToGrid(point5.Y);
                    point4.X -= point5.X;
                    point4.Y -= point5.Y;
                    base6.Move(point4);
                }
                return base.OnMouseUp(point);
            }

            // Any other graph gets the top-left of the centred rectangle, unless its own rectangle
            // is empty.
            if (!rect.IsEmpty)
            {
                base2.Move(new Point(rectangle2.Left, rectangle2.Top));
            }
            return base.OnMouseUp(point);
        }
        private void Draw(IntPtr hdc, Rectangle rcView)
        {
            // The clip is narrowed to rcView while the graphs draw, then IntPtr.Zero removes it.
            UnclippedGraphics.IntersectClip(hdc, rcView);
            foreach (var v in this.m_graphsMerge)
            {
                v.Draw(hdc);
            }
            UnclippedGraphics.SelectClipRgn(hdc, IntPtr.Zero);
        }
        protected override void TrackerDraw(IntPtr hdc, bool bDraw, bool bErase)
        {
            base.TrackerDraw(hdc, bDraw, bErase);
            this.Draw(hdc, MCViewGlobal.ClientRect);
        }
        protected override void Move(Point ptCurrent, Size sz, Focus focus)
        {
            ptCurrent.X = Tracker.AlignToGrid(ptCurrent.X);
            ptCurrent.Y = Tracker.AlignToGrid(ptCurrent.Y);

            base.Move(ptCurrent, sz, focus);

            // This starting list is replaced on every path below; the choice decides which graphs
            // move by sz.
            IEnumerable<GraphBase> mergeGraphs = new List<GraphBase>(this.m_graphsMerge);
            // One graph with a connector inside it drags the FlowFork graphs. Otherwise the cross
            // nodes are used; if there are none, the FlowFork graphs plus either the forks
            // connected to an ExportNode's NodeRect or the connected lines, and that set then goes
            // through GetConnectedNode.
            if ((this.m_graphsMerge.Count == 1) && this.IsGraphConnectorInside(this.m_graphsMerge[0]))
            {
                mergeGraphs = this.GetMergeGraphs(FlagTypeEnum.FlowFork);
            }
            else
            {
                mergeGraphs = this.GetMergeGraphs(FlagTypeEnum.CrossNode);
                if (mergeGraphs.Count<GraphBase>() == 0)
                {
                    mergeGraphs = this.GetMergeGraphs(FlagTypeEnum.FlowFork);
                    if (this.m_graphsMerge[0].NodeName == "ExportNode")
                    {
                        mergeGraphs = mergeGraphs.Concat<GraphBase>(this.GetConnectedFork(this.m_graphsMerge[0].NodeRect));
                    }
                    else
                    {
                        mergeGraphs = mergeGraphs.Concat<GraphBase>(this.GetConnectedLines());
                    }
                }
                mergeGraphs = this.GetConnectedNode(mergeGraphs);
            }
            // Each chosen graph shifts by the drag offset; the rectangle was already moved by
            // TrackerRect above.
            foreach (GraphBase base2 in mergeGraphs)
            {
                GraphBase base3 = base2;
                Size size = sz;
                size.Width = Tracker.AlignToGrid(size.Width);
                size.Height = Tracker.AlignToGrid(size.Height);
                base3.MoveSize(size);
            }
        }
    }
}
