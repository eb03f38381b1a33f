using System.Drawing;

namespace PLCBuilder
{
    /// <summary>
    /// 界面常量
    /// </summary>
    public static class Const
    {
        /// <summary>
        /// 扫描模块图中一个模块框的大小
        /// </summary>
        public static readonly Size ModuleSize = new Size(120, 40);
    }
}
