using System;
using System.Drawing;
using MotionController;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 实现canopen的网络主节点控制器
    /// </summary>
    [Serializable]
    public class CanopenMaster : CanopenDev
    {
        /// <summary>
        /// Series and product names of the device type; the two-argument constructor does not set
        /// them, so both stay empty.
        /// </summary>
        string m_sSeriesName = "";
        string m_sProductName = "";

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CanopenMaster()
        {
        }

        /// <summary>
        /// 指定类型构造函数
        /// </summary>
        public CanopenMaster(string series, string devType)
        {
        }

        /// <summary>
        /// 设备节点ID
        /// </summary>
        public override int NodeID
        {
            get
            {
                // The master always reports node ID 0 and ignores assignment, so it never occupies
                // a slave ID slot in the 1 to 127 range.
                return 0;
            }
            set
            {
            }
        }

        /// <summary>
        /// 操作指令协议
        /// </summary>
        public MotionDevice Motion { get { return null; } }

        /// <summary>
        /// 创建该类型的实例
        /// </summary>
        public override CanopenDev CreateInstance()
        {
            return null;
        }

        /// <summary>
        /// 设备类型描述符号
        /// </summary>
        public override CanopenDevType DevType
        {
            // Fixed per class, so callers can tell masters from slaves without a type test.
            get { return CanopenDevType.CanopenMaster; }
        }

        /// <summary>
        /// 显示后端构造器
        /// </summary>
        /// <param name="gp">绘图设备指针对象</param>
        public override void Draw(Graphics gp)
        {
        }

        /// <summary>
        /// 处理设备的属性页面
        /// </summary>
        /// <returns>true修改了属性
        /// false没有修改任何属性
        /// </returns>
        public override bool OnProperty()
        {
            // Returning true tells the caller the properties were changed, so it should treat the
            // document as modified.
            return 
true;
        }
    }
}
