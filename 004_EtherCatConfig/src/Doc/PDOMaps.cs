/*
 * Keeps the ordered entry list of one PDO as PDOMapItem objects. AddDefaultItems fills an empty
 * list once from an ESI PdoType. It resolves each entry through the slave's FindPDOObjItem and
 * converts each hit with InsertPDOObjItem. Clone makes an item-by-item copy. Both constructors
 * create an empty list, and the Items setter can replace it.
 */
using System.Collections.Generic;

namespace EtherCatConfig.Doc
{
    public class PDOMaps
    {
        private List<PDOMapItem> m_items;
        #region 初始化支持
        /// <summary>
        /// pos must lie in 0..Count or List.Insert throws; the new item's RegType and Address keep
        /// their default values.
        /// </summary>
        public void InsertPDOObjItem(int pos, PDOObjItem objItem)
        {
            PDOMapItem item = new PDOMapItem();
            item.BitSize = objItem.BitLen;
            item.CobID = objItem.Index;
            item.Name = objItem.Name;
            item.SubID = objItem.SubIndex;
            m_items.Insert(pos, item);
        }
        #endregion // for 初始化添加item

        public void AddDefaultItems(EtherCatSlave slave, PdoType pdo, int index)
        {
            // A list that already has items is left as it is, so a second call adds no duplicates.
            if (m_items.Count > 0)
                return;

            // Each entry is appended, so the list holds the entries in file order. Entries the
            // slave cannot resolve are skipped.
            for (int i = 0; i < pdo.Entry.Length; i++)
            {
                EntryType entry = pdo.Entry[i];

                // The result is null when the slave has no description file, has no device
                // matching its name, or has no such index:subIndex entry.
                PDOObjItem item = slave.FindPDOObjItem(EtherCatHelper.IndexString2Index(entry.Index.Value), EtherCatHelper.IndexString2Index(entry.SubIndex));
                if (null != item)
                    InsertPDOObjItem(m_items.Count, item);
            }
        }


        #region public
        public PDOMaps()
        {
            m_items = new List<PDOMapItem>();
        }

        public PDOMaps(string name)
        {
            m_items = new List<PDOMapItem>();
        }

        #endregion

        #region properties
        public List<PDOMapItem> Items
        {
            get { return m_items; }
            set { m_items = value; }
        }
        #endregion

        #region Method

        public bool Move(int row, int span)
        {
            return true;
        }
        /// <summary>
        /// The new list holds item clones, so editing an item in the copy leaves this map's items
        /// unchanged.
        /// </summary>
        public PDOMaps Clone()
        {
            PDOMaps clone = new PDOMaps();
            for (int i = 0; i < m_items.Count; i++)
            {
                PDOMapItem item = m_items[i].Clone();
                clone.Items.Add(item);
            }
            return clone;
        }
        #endregion
    }
}
