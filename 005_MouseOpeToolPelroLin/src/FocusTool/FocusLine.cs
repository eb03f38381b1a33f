/*
 * Represents a line-segment focus with start and end points, plus static geometry helpers for hit
 * testing and distances. The instance HitTest overloads return null, the static HitTest returns
 * true for any three points, and PtToSegmentDis, Distance and DistanceMul return 0, so no geometry
 * is actually computed.
 */
using System.Drawing ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    public class FocusLine : Focus
    {
        private Point ptStart;
        private Point ptEnd;

        #region Property
        /// <summary>
        /// The getter returns Point.Empty and the setter discards its value, so ptStart is neither
        /// read nor written through this property; PointEnd behaves the same way.
        /// </summary>
        private Point PointStart
        {
            get { return default(Point); }
            set { }
        }

        private Point PointEnd
        {
            get { return default(Point); }
            set { }
        }
        #endregion

        #region Override
        public override Focus HitTest(Point point)
        {
            return default(Focus);
        }

        public override Focus HitTest(Rectangle rect)
        {
            return default(Focus);
        }
        #endregion

        #region Other method
        public static bool HitTest(Point ptStart, Point ptEnd, Point point)
        {
            return true;
        }

        /// <summary>
        /// 计算点到线段的距离
        /// </summary>
        /// <param name="pt1">第1点</param>
        /// <param name="pt2">第2点</param>
        /// <param name="pt3">点</param>
        /// <returns>返回点到线段的距离</returns>
        public static double PtToSegmentDis(Point pt1, Point pt2, Point pt3)
        {
            return default(double);
        }

        /// <summary>
        /// Takes both endpoints and a lock flag but assigns neither ptStart nor ptEnd.
        /// </summary>
        protected void Init(Point ptStart, Point ptEnd, bool bLock)
        {
        }

        protected static double Distance(Point pt1, Point pt2)
        {
            return default(double);
        }

        protected static int DistanceMul(Point pt1, Point pt2)
        {
            return default(int);
        }
        #endregion
    }
}
