/*
 * Describes one SDO object entry by name, object index, subindex and bit length, along with a
 * value, a type tag, a register type and an address. CreateItem builds a variable-type entry from
 * the first four values. Clone copies every field into a new instance.
 */
using MotionController;

namespace EtherCatConfig.Doc
{
    public enum SDOItemType
    {        
        /// <summary>
        /// As the first member it has the value 0, so a new SDOMapItem() starts as sdoTypeError
        /// until SDOType is set.
        /// </summary>
        sdoTypeError,
        sdoTypeVariable,
        sdoTypeProperty,       
    }
    public class SDOMapItem
    {
        private string m_strName;
        private int m_cobID;
        private int m_subID;
        private int m_bitLen;
        private SDOItemType m_sdoType;
        private int m_itemValue;
        private RegType m_regType;
        private int m_address;

        public string Name { get { return m_strName; } set { m_strName = value; } }
        public int CobID { get { return m_cobID; } set { m_cobID = value; } }
        public int SubID { get { return m_subID; } set { m_subID = value; } }
        public int BitLen { get { return m_bitLen; } set { m_bitLen = value; } }
        public SDOItemType SDOType { get { return m_sdoType; } set { m_sdoType = value; } }
        public int ItemValue { get { return m_itemValue; } set { m_itemValue = value; } }
        public RegType RegType { get { return m_regType; } set { m_regType = value; } }
        public int Address { get { return m_address; } set { m_address = value; } }

        /// <summary>
        /// For CreateItem(name, 2, 1, 16), the result has CobID 2, SubID 1, BitLen 16, type
        /// sdoTypeVariable and ItemValue 0; RegType and Address keep their default values.
        /// </summary>
        public static SDOMapItem CreateItem( string name, int cobID, int subID, int bitLen)
        {
            SDOMapItem item = new SDOMapItem();
            item.m_strName = name;
            item.m_cobID = cobID;
            item.m_subID = subID;
            item.m_bitLen = bitLen;
            item.m_sdoType = SDOItemType.sdoTypeVariable;
            return item;
        }

        public SDOMapItem()
        {
            
        }

        internal SDOMapItem Clone()
        {
            SDOMapItem item = new SDOMapItem();
            item.m_strName = this.m_strName;
            item.m_cobID = this.m_cobID;
            item.m_subID = this.m_subID;
            item.m_bitLen = this.m_bitLen;
            item.m_sdoType = this.m_sdoType;
            item.m_itemValue = this.m_itemValue;
            item.m_regType = this.m_regType;
            item.m_address = this.m_address;
            return item;
        }
    }
}
