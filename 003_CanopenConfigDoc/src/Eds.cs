using System.Collections.Generic;
using libEDSsharp;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 电子数据单(EDS)文件对象
    /// </summary>
    public class Eds
    {
        /// <summary>
        /// The three sections match the mandatory, optional and manufacturer parts of an EDS file,
        /// and InitMap2DataGrid reads them in that order.
        /// </summary>
        CanopenObjects m_mandatory;

        CanopenObjects m_optional;

        CanopenObjects m_manufacturer;

        /// <summary>
        /// 解析后的EDS对象
        /// </summary>
        EDSsharp m_eds;

        /// <summary>
        /// 根据指定路径的电子数据单文件构造
        /// </summary>
        /// <param name="path">eds文件路径</param>
		public Eds(string path)
        {
            Load(path, path.EndsWith(".dcf", System.StringComparison.OrdinalIgnoreCase) ? InfoSection.Filetype.File_DCF : InfoSection.Filetype.File_EDS);
        }

        /// <summary>
        /// 获取EDS解析对象
		/// </summary>
        private EDSsharp GetEdsSharp()
        {
            return m_eds;
        }

        /// <summary>
        /// eds文件的文件信息
        /// </summary>
        public FileInfo FileInfo { get { return m_eds.FileInfo; } }

        /// <summary>
        /// 设备信息
        /// </summary>
        public DeviceInfo DeviceInfo { get { return m_eds.DeviceInfo; } }

        /// <summary>
        /// 虚拟的电子数据单结构信息
        /// </summary>
        public Dummyusage Dummy { get { return m_eds.Dummyusage; } }

        /// <summary>
        /// 注释行信息
        /// </summary>
        public List<string> Comments { get { return m_eds.Comments; } }

        /// <summary>
        /// 必须定义的电子数据单对象
        /// </summary>
        public CanopenObjects Mandatory { get { return m_mandatory; } }

        /// <summary>
        /// 可选的电子数据单对象
        /// </summary>
        public CanopenObjects Optional { get { return m_optional; } }

        /// <summary>
        /// 自定义厂商提供的电子数据单对象
        /// </summary>
        public CanopenObjects Manufacturer { get { return m_manufacturer; } }

        /// <summary>
        /// 按指定的文件类型加载电子数据单
        /// </summary>
        /// <param name="path">文件路径</param>
        /// <param name="fileType">文件类型</param>
        private void Load(string path, InfoSection.Filetype fileType)
        {
            EDSsharp eds = new EDSsharp();
            eds.LoadFile(path, fileType);
            m_eds = eds;
            m_mandatory = new CanopenObjects();
            m_optional = new CanopenObjects();
            m_manufacturer = new CanopenObjects();
            AddCanopenObjects(eds, eds.MandatoryObjects, ref m_mandatory);
            AddCanopenObjects(eds, eds.OptionalObjects, ref m_optional);
            AddCanopenObjects(eds, eds.ManufacturerObjects, ref m_manufacturer);
        }

        /// <summary>
        /// 获取指定的cob item
        /// </summary>
        /// <param name="index">索引</param>
        /// <param name="subIndex">子索引</param>
        /// <returns>CanopenObjItem项对象或null发生了错误</returns>
        public CanopenObjItem GetItem(int index, int subIndex)
        {
            // Returns null for an index and subindex the file does not define.
            ODentry entry = FindEntry(GetEdsSharp(), (ushort)index, (ushort)subIndex);
            return entry == null ? null : new CanopenObjItem(index, entry);
        }

        /// <summary>
        /// 指定索引位置是否可以访问
        /// </summary>
        /// <returns>true</returns>
        private bool IsIndexValid()
        {
            // Always reports the index as valid, so it never rejects an entry.
            return true;
        }

        /// <summary>
        /// 从EDS解析对象中查找指定的条目
        /// </summary>
        /// <param name="eds">EDS解析对象</param>
        /// <param name="index">索引</param>
        /// <param name="subIndex">子索引</param>
        /// <returns>条目或null</returns>
        private ODentry FindEntry(EDSsharp eds, ushort index, ushort subIndex)
        {
            // Returns null, meaning the entry was not found in the parsed file; an object without
            // sub-entries answers for subindex 0 itself.
            ODentry entry;
            if (eds == null || !eds.Ods.TryGetValue(index, out entry))
                return null;
            if (entry.SubObjects.Count == 0)
                return subIndex == 0 ? entry : null;
            ODentry sub;
            return entry.SubObjects.TryGetValue(subIndex, out sub) ? sub : null;
        }

        /// <summary>
        /// 把指定类型的对象添加到CanopenObjects对象
        /// </summary>
        /// <param name="eds">EDS解析对象</param>
        /// <param name="objects">支持的对象类型</param>
        /// <param name="target">目标对象表</param>
        private void AddCanopenObjects(EDSsharp eds, SupportedObjects objects, ref CanopenObjects target)
        {
            foreach (ushort index in objects.Objects)
            {
                target.Items.Add(new CanopenObjItem(index, eds.Ods[index]));
            }
        }
    }
}
