using System.Drawing;
using System.Collections.Generic;
using MouseOpeTool.PelroLin.FocusTool;
using MouseOpeTool.PelroLin.TrackerTool;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 编辑设备的接口
    /// </summary>
    public interface IBuildDev
    {
        /// <summary>
        /// 判断鼠标位置是是否点击到该节点
        /// </summary>
        /// <param name="point">坐标</param>
        /// <returns>是否在该节点里</returns>
        bool Hit(Point point);
        /// <summary>
        /// 绘制节点
        /// </summary>
        /// <param name="gp">绘制面板</param>
        void Draw(Graphics gp);
        /// <summary>
        /// 是否被选中
        /// </summary>
        /// <param name="focus">焦点工具列表</param>
        /// <returns>true:已选中;false:未选中</returns>
        bool GetFocus(ref List<Focus> focus);
        /// <summary>
        /// 获得改节点中的拖曳工具
        /// </summary>
        /// <returns>返回拖曳工具</returns>
        Tracker GetTracker();
        /// <summary>
        /// 移动节点的位置
        /// </summary>
        /// <param name="rect">绘制面板</param>
        /// <returns>true:点中节点;false:不是点中节点</returns>
        bool MoveTo(Rectangle rect);

        /// <summary>
        /// No other part of this interface documents what the returned value means.
        /// </summary>
        bool OnProperty();
    }
}
