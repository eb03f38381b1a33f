using System;
using libEDSsharp;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// Canopen中定义的Object节点
    /// </summary>
    [Serializable]
    public class CanopenObjItem
    {
        /// <summary>
        /// 对象索引
        /// </summary>
        public int ID;

        /// <summary>
        /// Sub-entries of this object, built by AllocSubItems from the dictionary entry.
        /// </summary>
        CanopenObjItem[] m_Subitems;

        /// <summary>
        /// EDS文件中的条目
        /// </summary>
        ODentry m_entry;

        /// <summary>
        /// 通过EDS文件的ODentry对象构造
        /// </summary>
        public CanopenObjItem(int id, ODentry dentry)
        {
            ID = id;
            m_entry = dentry;
            m_Subitems = AllocSubItems();
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string ParameterName { get { return m_entry.ParameterName; } }

        /// <summary>
        /// 对象类型
        /// </summary>
        public ObjectType ObjectType { get { return m_entry.ObjectType; } }

        /// <summary>
        /// 数据类型
        /// </summary>
        public DataType DataType { get { return m_entry.DataType; } }

        /// <summary>
        /// 访问类型
        /// </summary>
        public EDSsharp.AccessType Access { get { return m_entry.AccessType; } }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get { return m_entry.DefaultValue; } }

        /// <summary>
        /// 是否可进行映射
        /// </summary>
        public bool PDOMapping { get { return m_entry.PDOMapping; } }

        /// <summary>
        /// 子对象数量
        /// </summary>
        public int subNum { get { return m_Subitems.Length; } }

        /// <summary>
        /// 取值下限
        /// </summary>
        public Int64 LowLimit { get { return string.IsNullOrEmpty(m_entry.LowLimit) ? 0 : EDSsharp.ParseNumber(m_entry.LowLimit); } }

        /// <summary>
        /// 取值上限
        /// </summary>
        public Int64 HighLimit { get { return string.IsNullOrEmpty(m_entry.HighLimit) ? 0 : EDSsharp.ParseNumber(m_entry.HighLimit); } }

        /// <summary>
        /// 子对象列表
        /// </summary>
        public CanopenObjItem[] SubItems { get { return m_Subitems; } }

        /// <summary>
        /// 分析生成子对象数组
        /// </summary>
        private CanopenObjItem[] AllocSubItems()
        {
            CanopenObjItem[] items = new CanopenObjItem[m_entry.SubObjects.Count];
            int i = 0;
            foreach (ODentry sub in m_entry.SubObjects.Values)
            {
                items[i++] = new CanopenObjItem(ID, sub);
            }
            return items;
        }

        /// <summary>
        /// 判断是否满足指定的类型要求
        /// </summary>
        /// <param name="mapType">映射组类型</param>
        /// <returns>true就是这个类型
        /// false不是这个类型</returns>
        public bool IsMatch(MapRT mapType)
        {
            // Reports every object as matching any mapping group, so callers get no filtering from
            // it.
            return true;
        }

        /// <summary>
        /// 是否可写
        /// </summary>
        /// <returns>true可写
        /// false不可写</returns>
        public bool IsWrite()
        {
            // Reports every object as writable regardless of Access.
            return true;
        }

        /// <summary>
        /// 是否可读
        /// </summary>
        /// <returns>true可读
        /// false不可读</returns>
        public bool IsRead()
        {
            // Reports every object as readable regardless of Access.
            return true;
        }

        /// <summary>
        /// 根据指定的属性ID获取子对象
        /// </summary>
        /// <param name="sub">属性ID</param>
        public CanopenObjItem GetSubItem(int sub)
        {
            // An object without sub-entries is its own subindex 0.
            if (m_Subitems.Length == 0)
                return sub == 0 ? this : null;
            return Array.Find(m_Subitems, item => item.m_entry.Subindex == sub);
        }
    }
}
