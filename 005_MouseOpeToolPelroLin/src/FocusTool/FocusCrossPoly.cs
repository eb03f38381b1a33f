/*
 * Derives a focus type from Focus whose Init accepts a point list and changes no state.
 */
using System.Drawing ;
using System.Collections.Generic ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    public class FocusCrossPoly : Focus
    {
        #region Other method
        protected void Init(List<Point> points)
        {
        }
        #endregion
    }
}
