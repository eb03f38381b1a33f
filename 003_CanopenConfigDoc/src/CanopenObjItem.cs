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
        /// 通过EDS文件的ODentry对象构造
        /// </summary>
        public CanopenObjItem(int id, ODentry dentry)
        {
        }

        /// <summary>
        /// 参数名称
        /// </summary>
        public string ParameterName { get { return null; } }

        /// <summary>
        /// 对象类型
        /// </summary>
        public ObjectType ObjectType { get { return ObjectType.Undefined; } }

        /// <summary>
        /// 数据类型
        /// </summary>
        public DataType DataType { get { return DataType.Boolean; } }

        /// <summary>
        /// 访问类型
        /// </summary>
        public EDSsharp.AccessType Access { get { return EDSsharp.AccessType.Unknown; } }

        /// <summary>
        /// 默认值
        /// </summary>
        public string DefaultValue { get { return null; } }

        /// <summary>
        /// 是否可进行映射
        /// </summary>
        public bool PDOMapping { get { return true; } }

        /// <summary>
        /// 子对象数量
        /// </summary>
        public int subNum { get { return 0; } }

        /// <summary>
        /// 取值下限
        /// </summary>
        public Int64 LowLimit { get { return 0; } }

        /// <summary>
        /// 取值上限
        /// </summary>
        public Int64 HighLimit { get { return 0; } }

        /// <summary>
        /// 子对象列表
        /// </summary>
        public CanopenObjItem[] SubItems { get { return null; } }

        /// <summary>
        /// 分析生成子对象数组
        /// </summary>
        private CanopenObjItem[] AllocSubItems()
        {
            return null;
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
            return null;
        }
    }
}
