/*
 * Point focus whose private InitPoint takes a centre point and changes no state.
 */
using System.Drawing ;

namespace MouseOpeTool.PelroLin.FocusTool
{
    public class FocusPoint : Focus
    {
        #region Other method
        private void InitPoint(Point ptCenter)
        {
        }
        #endregion
    }
}
