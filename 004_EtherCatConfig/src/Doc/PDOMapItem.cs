/*
 * Holds one entry of a PDO mapping: its name, the object index in CobID, the subindex, the bit
 * length, and a register type and address. PDOMaps creates these items from resolved object items
 * and copies them with Clone.
 */
using MotionController;

namespace EtherCatConfig.Doc
{
    public class PDOMapItem
    {
        private string m_strName;
        private int m_cobID;
        private int m_bitSize;
        private int m_subID;
        private RegType m_regType;
        private int m_address;

        public string Name { get { return m_strName; } set { m_strName = value; } }
        public int CobID { get { return m_cobID; } set { m_cobID = value; } }
        public int SubID { get { return m_subID; } set { m_subID = value; } }
        public int BitSize { get { return m_bitSize; } set { m_bitSize = value; } }
        public RegType RegType { get { return m_regType; } set { m_regType = value; } }
        public int Address { get { return m_address; } set { m_address = value; } }

        public PDOMapItem()
        {
            
        }

        /// <summary>
        /// Copies all six fields into a new item, so a later setter call on either item does not
        /// change the other.
        /// </summary>
        public PDOMapItem Clone()
        {
            PDOMapItem item = new PDOMapItem();
            item.m_bitSize = this.m_bitSize;
            item.m_cobID = this.m_cobID;
            item.m_strName = this.m_strName;
            item.m_subID = this.m_subID;
            item.m_regType = this.m_regType;
            item.m_address = this.m_address;
            return item;
        }
    }
}
