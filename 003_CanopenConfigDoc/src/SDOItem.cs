namespace CanopenConfig.Doc
{
    /// <summary>
    /// 从节点EDS中的一个SDO条目(索引,子索引);从节点的SdoParent是查找的起点
    /// </summary>
    public class SDOItem
    {
        Eds m_eds;

        CanopenObjItem m_item;

        /// <summary>
        /// 在指定的EDS上构造
        /// </summary>
        /// <param name="eds">EDS对象</param>
        /// <param name="item">条目,根节点为null</param>
        public SDOItem(Eds eds, CanopenObjItem item)
        {
            m_eds = eds;
            m_item = item;
        }

        /// <summary>
        /// 对应的对象字典条目
        /// </summary>
        public CanopenObjItem ObjItem { get { return m_item; } }

        /// <summary>
        /// 按索引和子索引查找条目
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="sub">子索引</param>
        /// <returns>条目或null</returns>
        public SDOItem FindItem(int index, int sub)
        {
            CanopenObjItem item = m_eds == null ? null : m_eds.GetItem(index, sub);
            return item == null ? null : new SDOItem(m_eds, item);
        }
    }
}
