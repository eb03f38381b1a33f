using System.Collections.Generic;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 定义对象表列表
    /// </summary>
    public class CanopenObjects
    {
        /// <summary>
        /// Backing list for one object section of the file.
        /// </summary>
        List<CanopenObjItem> m_list = new List<CanopenObjItem>();

        /// <summary>
        /// 构造一个CanopenObjects类的实例
        /// </summary>
        public CanopenObjects()
        {
        }

        /// <summary>
        /// 返回对象列表
        /// </summary>
        public List<CanopenObjItem> Items
        {
            get
            {
                return m_list;
            }
        }

        /// <summary>
        /// 根据cobid查找
        /// </summary>
        /// <param name="cobID">cobid</param>
        /// <returns>CanopenObjItem object or null</returns>
        public CanopenObjItem GetCanopenObjItem(int cobID)
        {
            // Returns null when no object has this index.
            return m_list.Find(item => item.ID == cobID);
        }

        /// <summary>
        /// 根据索引号和子索引号搜索指定的条目
        /// </summary>
        /// <param name="cobID">索引号</param>
        /// <param name="subID">子索引号</param>
        /// <returns>Item or null</returns>
        public CanopenObjItem GetCanopenObjItem(int cobID, int subID)
        {
            CanopenObjItem item = GetCanopenObjItem(cobID);
            return item == null ? null : item.GetSubItem(subID);
        }
    }
}
