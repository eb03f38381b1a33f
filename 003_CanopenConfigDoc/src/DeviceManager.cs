using System.Collections.Generic;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 设备管理类定义
    /// </summary>
    public class DeviceManager
    {
        /// <summary>
        /// Masters and slaves are held in separate lists, so a device is looked up by kind first.
        /// </summary>
        List<CanopenMaster> m_masters;

        List<CanopenSlave> m_slaves;

        /// <summary>
        /// 默认构造
        /// </summary>
        public DeviceManager()
        {
        }

        /// <summary>
        /// 主节点所对应的数据项对象
        /// </summary>
        public List<CanopenMaster> Masters { get { return null; } set { ;} }

        /// <summary>
        /// 子节点设备数据对象
        /// </summary>
        public List<CanopenSlave> Slaves { get { return null; } set { ;} }
    }
}
