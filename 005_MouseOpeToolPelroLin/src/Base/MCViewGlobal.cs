/*
 * Keeps one shared rectangle, readable and settable from anywhere through the static property.
 */
using System.Drawing;

namespace MouseOpeTool.PelroLin.Base
{
    /// <summary>
    /// 视图全局量：当前视图的客户区矩形
    /// </summary>
    public static class MCViewGlobal
    {
        public static Rectangle ClientRect { get; set; }
    }
}
