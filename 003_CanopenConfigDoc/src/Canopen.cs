/*
 * Root document object of a CANopen configuration, holding one master and a list of slaves. AddDev
 * sorts a device by its runtime type, replacing the master or appending a slave. getSlave looks
 * slaves up by NodeID.
 */
using System.Collections.Generic;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// Canopen设计文档的Doc根节点对象
    /// 一个项目就只能有一个Canopen对象
    /// </summary>
    public class Canopen
    {
        /// <summary>
        /// 主节点
        /// </summary>
        private CanopenMaster m_masterDev;

        /// <summary>
        /// 从节点设备
        /// </summary>
        private List<CanopenSlave> m_devList = new List<CanopenSlave>();

        /// <summary>
        /// Canopen的Master基本配置系统
        /// </summary>
        public CanopenMaster Master
        {
            get { return m_masterDev; }
            set { m_masterDev = value; }
        }

        /// <summary>
        /// Slave设备列表
        /// </summary>
        public List<CanopenSlave> Slaves
        {
            get { return m_devList; }
            set { m_devList = value; }
        }

        /// <summary>
        /// 根据ID获取设备
        /// </summary>
        /// <param name="id">节点ID</param>
        /// <returns>从节点或null</returns>
        public CanopenSlave getSlave(int id)
        {
            // Find returns the first slave with this ID, or null. If IDs repeat, later slaves with
            // the same ID are never returned here.
            return m_devList.Find(s => s.NodeID == id);
        }

        /// <summary>
        /// 添加设备:主节点替换原主节点,从节点加入列表
        /// </summary>
        /// <param name="dev">设备</param>
        /// <returns>true添加成功</returns>
        public bool AddDev(CanopenDev dev)
        {
            // A new master replaces the old one without any notice. A slave is appended even if
            // its NodeID is already taken. Any other CanopenDev subclass is rejected with false.
            if (dev is CanopenMaster)
                m_masterDev = (CanopenMaster)dev;
            else if (dev is CanopenSlave)
                m_devList.Add((CanopenSlave)dev);
            else
                return false;
            return true;
        }
    }
}
