/*
 * A shared singleton that holds the open EtherCat document, a changed flag and the motion device
 * object, and turns ESI device PDO descriptions into flat PDOObjItem lists. InfoPDOItems walks
 * RxPdo, then TxPdo, and then each PDO's entries in order, making one item per entry. Index
 * strings are parsed by IndexString2Index through EsiUtilities.ParseHexDecString.
 */
using MotionController;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace EtherCatConfig.Doc
{
    public class EtherCatHelper
    {
        private static EtherCatHelper helper;
        private EtherCat m_EtherCatFile;

        /// <summary>
        /// Changes only through the IsChanged setter; nothing in this class sets it.
        /// </summary>
        private bool m_bChanged;

        /// <summary>
        /// 多轴卡对象
        /// </summary>
        private MotionDevice m_MotionDevice;

        /// <summary>
        /// 暂时办法，产品资料初始化
        /// </summary>
        private Hashtable m_hsInfoTable;

        public static EtherCatHelper Instance
        {
            get
            {
                if (helper == null)
                {
                    helper = new EtherCatHelper();
                }
                return helper;
            }
        }

        private EtherCatHelper()
        {
        }

        /// <summary>
        /// 协议
        /// </summary>
        public EtherCat EtherCatProtocol
        {
            get { return m_EtherCatFile; }
            set { m_EtherCatFile = value; }
        }

        /// <summary>
        /// 已更改过
        /// </summary>
        public bool IsChanged
        {
            get { return m_bChanged; }
            set { m_bChanged = value; }
        }

        /// <summary>
        /// 多轴卡对象
        /// </summary>
        public MotionDevice Motion
        {
            get { return m_MotionDevice; }
            set { m_MotionDevice = value; }
        }

        /// <summary>
        /// 产品资料表
        /// </summary>
        public Hashtable InfoTables
        {
            get { return m_hsInfoTable; }
        }

        /// <summary>
        /// 自定义图形
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public Image ParseImage(EtherCATInfo info)
        {
            return null;
        }

        /// <summary>
        /// 16进制或10进制字符串转为数字；没有的（填充项的SubIndex）为0
        /// </summary>
        /// <returns></returns>
        public static int IndexString2Index(string strIndex)
        {
            // A null string gives 0, as for padding entries that lack a SubIndex; "#x1600" gives
            // 5632. The cast to int truncates any value beyond the int range.
            return strIndex == null ? 0 : (int)EsiUtilities.ParseHexDecString(strIndex);
        }

        private static List<PDOObjItem> GetItems(EtherCATInfoDescriptionsDevice device)
        {
            List<PDOObjItem> items = new List<PDOObjItem>();
            // Rx entries come before Tx entries in the result, and a device without one of the
            // lists simply contributes no items from it.
            foreach (PdoType[] pdos in new PdoType[][] { device.RxPdo, device.TxPdo })
            {
                if (pdos == null)
                    continue;
                foreach (PdoType pdo in pdos)
                {
                    // A PDO without entries adds no items.
                    if (pdo.Entry == null)
                        continue;
                    foreach (PdoTypeEntry entry in pdo.Entry)
                    {
                        PDOObjItem item = new PDOObjItem();
                        // Index must be present on every entry, because its Value is read
                        // directly.
                        item.Index = IndexString2Index(entry.Index.Value);
                        // 填充项（Index为0）没有SubIndex和Name
                        item.SubIndex = IndexString2Index(entry.SubIndex);
                        // Only the first Name element is used; a missing Name becomes an empty
                        // string.
                        item.Name = entry.Name == null ? "" : entry.Name[0].Value;
                        item.BitLen = entry.BitLen;
                        items.Add(item);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// 加载PDO信息
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        public List<PDOObjItem> InfoPDOItems(EtherCATInfoDescriptionsDevice device)
        {
            // Builds a new list on every call; the result is not cached.
            return GetItems(device);
        }
    }
}
