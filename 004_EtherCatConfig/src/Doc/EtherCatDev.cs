using System.Collections.Generic;
using MouseOpeTool.PelroLin.TrackerTool;
using System.Drawing;
using MouseOpeTool.PelroLin.FocusTool;
using IBuildDev = CanopenConfig.Doc.IBuildDev;

namespace EtherCatConfig.Doc
{
    /// <summary>
    /// Ethernet设备基类
    /// </summary>
    public abstract class EtherCatDev : IBuildDev
    {
        private string m_name;
        private Rectangle m_rc;
        private int m_brushStyle;

        /// <summary>
        /// 设备图标的画刷样式
        /// </summary>
        public enum BrushStyleDef
        {
            LinearGradient2 = 2,
        }

        /// <summary>
        /// 创建当前需要添加的对象
        /// </summary>
        /// <returns></returns>
        public abstract EtherCatDev CreateInstance();

        /// <summary>
        /// 当前设备的站点对象
        /// 在ESI文档中因设备的类型不一样具有不同的站点编号
        /// </summary>
        public abstract int NodeID { get; set; }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected EtherCatDev()
        {
        }

        /// <summary>
        /// 设备名字
        /// </summary>
        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        /// <summary>
        /// 画刷样式（BrushStyleDef）
        /// </summary>
        public int BrushStyle
        {
            get { return m_brushStyle; }
            set { m_brushStyle = value; }
        }

        /// <summary>
        /// 设备占用区域
        /// </summary>
        public Rectangle Rect
        {
            get { return m_rc; }
            set { m_rc = value; }
        }

        //实现IBuildDev接口
        /// <summary>
        /// 测试是否点击
        /// </summary>
        /// <param name="point"></param>
        /// <returns></returns>
        public bool Hit(Point point)
        {
            return false;
        }
        /// <summary>
        /// 获取焦点对象
        /// </summary>
        /// <param name="focus"></param>
        /// <returns></returns>
        public bool GetFocus(ref List<Focus> focus)
        {
            return true;
        }
        /// <summary>
        /// 建立追踪器对象
        /// </summary>
        /// <returns></returns>
        public Tracker GetTracker()
        {
            return null;
        }
        /// <summary>
        /// 设备拉伸移动图标
        /// </summary>
        /// <param name="rect"></param>
        /// <returns></returns>
        public bool MoveTo(Rectangle rect)
        {
            // Reports true only when the target rectangle differs from the current one; Rect
            // takes the target rectangle either way.
            bool moved = m_rc != rect;
            m_rc = rect;
            return moved;
        }

        /// <summary>
        /// 抽象方法，绘制
        /// </summary>
        public abstract void Draw(Graphics gp);

        /// <summary>
        /// Ctrl-C
        /// </summary>
        /// <returns></returns>
        public bool CopyToClipboard()
        {
            return true;
        }

        /// <summary>
        /// Ctrl-V
        /// </summary>
        /// <returns></returns>
        public static EtherCatDev ClipboardToObj()
        {
            return null;
        }

        /// <summary>
        /// 设备信息
        /// </summary>
        /// <returns></returns>
        public abstract bool OnProperty();
    }
}
