/*
 * Root document of an EtherCAT project, holding the master configuration, the bus line and the
 * slave list. XmlSerializer persists this whole object graph through the public read/write
 * properties Master, Bus and Slaves. AddDev is the only shown path that grows the slave list; it
 * accepts only EtherCatSlave instances, and Slaves must already be assigned. Save reports only
 * IOException as false, and Load reports only InvalidOperationException as null; any other
 * exception reaches the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;
using IBuildDev = CanopenConfig.Doc.IBuildDev;

namespace EtherCatConfig.Doc
{
    /// <summary>
    /// EtherCat设计文档的Doc根节点对象
    /// 一个项目就只能有一个EtherCat对象
    /// </summary>
    public class EtherCat
    {
        /// <summary>
        /// Ethernet的后台系统配置
        /// </summary>
        private EtherCatMaster m_masterDev;

        /// <summary>
        /// 总线
        /// </summary>
        private EtherCatBus m_mainBus;

        /// <summary>
        /// 从站设备
        /// </summary>
        private List<EtherCatSlave> m_devList;

        /// <summary>
        /// EtherCat的Master基本配置系统
        /// </summary>
        public EtherCatMaster Master
        {
            get { return m_masterDev; }
            set { m_masterDev = value; }
        }

        /// <summary>
        /// 总线的属性
        /// </summary>
        public EtherCatBus Bus
        {
            get { return m_mainBus; }
            set { m_mainBus = value; }
        }

        /// <summary>
        /// Slave设备列表
        /// </summary>
        public List<EtherCatSlave> Slaves
        {
            // The list has no initializer, so it stays null until it is assigned or a document is
            // loaded, and AddDev refuses to add while it is null.
            get { return m_devList; }
            set { m_devList = value; }
        }


        /// <summary>
        /// 根据ID获取设备
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public EtherCatSlave getSlave(int id)
        {
            return null;
        }


        private void AdjustChildPos(Graphics gp, Point start, Point end, Rectangle initRect)
        {
        }

        /// <summary>
        /// 检测是否有设备选中
        /// </summary>
        /// <param name="pt"></param>
        /// <param name="devs"></param>
        /// <returns></returns>
        public bool Hit(Point pt, ref List<IBuildDev> devs)
        {
            return true;
        }
        /// <summary>
        /// 获取设备占用区域
        /// </summary>
        /// <param name="rcRegion"></param>
        /// <returns></returns>
        public bool GetDevRegion(ref Rectangle rcRegion)
        {
            return true;
        }

        /// <summary>
        /// 对总线进行调整
        /// </summary>
        /// <returns></returns>
        public bool AdjustBusLine()
        {
            return true;
        }

        /// <summary>
        /// 绘制整个EtherCat网络节点
        /// </summary>
        /// <param name="gp"></param>
        public void OnDraw(Graphics gp)
        {

        }

        /// <summary>
        /// 中间节点添加设备
        /// </summary>
        /// <param name="dev"></param>
        /// <returns></returns>
        public bool AddDev(EtherCatDev dev)
        {
            // The "as" cast yields null for any other EtherCatDev subclass, so such a device is
            // rejected with false rather than an exception.
            EtherCatSlave slave = dev as EtherCatSlave;
            if (slave == null || m_devList == null)
                return false;
            // There is no duplicate check, so adding the same slave twice lists it twice.
            m_devList.Add(slave);
            return true;
        }
        /// <summary>
        /// 获取从站设备列表
        /// </summary>
        /// <returns></returns>
        private List<EtherCatSlave> SlaveDevices()
        {
            return null;
        }

        /// <summary>
        /// 对整个网络内容转化为字符串
        /// </summary>
        /// <returns></returns>
        public byte[] toDownloadData()
        {
            return null;
        }

        /// <summary>
        /// 保存文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public bool Save(string fileName)
        {
            try
            {
                // File.Create truncates an existing file first. A failure inside Serialize
                // surfaces as InvalidOperationException, which is not caught here.
                using (FileStream stream = File.Create(fileName))
                {
                    new XmlSerializer(typeof(EtherCat)).Serialize(stream, this);
                }
            }
            catch (IOException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 加载文档
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        public static EtherCat Load(string fileName)
        {
            try
            {
                // A missing file throws FileNotFoundException, which is not caught; only XML that
                // does not match EtherCat maps to null.
                using (FileStream stream = File.OpenRead(fileName))
                {
                    return (EtherCat)new XmlSerializer(typeof(EtherCat)).Deserialize(stream);
                }
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }
    }
}
