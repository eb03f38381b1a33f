using System;
using System.Collections.Generic;
using System.Drawing;
using MouseOpeTool.PelroLin.TrackerTool;
using MouseOpeTool.PelroLin.FocusTool;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// Canopen设备基类
    /// </summary>
    [Serializable]
    public abstract class CanopenDev : IBuildDev
    {
        private string m_name;
        private Rectangle m_rc;

        /// <summary>
        /// 创建当前需要添加的对象
        /// </summary>
        /// <returns></returns>
        public abstract CanopenDev CreateInstance();

        /// <summary>
        /// 当前设备的站点对象
        /// </summary>
        public abstract int NodeID { get; set; }

        /// <summary>
        /// 节点设备类型
        /// </summary>
        public abstract CanopenDevType DevType { get; }

        /// <summary>
        /// 构造函数
        /// </summary>
        protected CanopenDev()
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
            bool moved = m_rc != rect;
            m_rc = rect;
            return moved;
        }

        /// <summary>
        /// 抽象方法，绘制
        /// </summary>
        public abstract void Draw(Graphics gp);

        /// <summary>
        /// 设备信息
        /// </summary>
        /// <returns></returns>
        public abstract bool OnProperty();
    }
}
