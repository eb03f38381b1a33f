/*
 * A plain holder for one object entry: integer index and subindex, name and size in bits, each
 * readable and writable. FindPDOObjItem fills one from a device's SDO information.
 */
namespace EtherCatConfig.Doc
{
    /// <summary>
    /// ESI文件中PDO的一个对象项（Index:SubIndex），由EtherCatHelper.InfoPDOItems从设备的RxPdo/TxPdo读出
    /// </summary>
    public class PDOObjItem
    {
        private int m_index;
        private int m_subIndex;
        private string m_strName;
        private int m_bitLen;

        public int Index { get { return m_index; } set { m_index = value; } }
        public int SubIndex { get { return m_subIndex; } set { m_subIndex = value; } }
        public string Name { get { return m_strName; } set { m_strName = value; } }
        public int BitLen { get { return m_bitLen; } set { m_bitLen = value; } }
    }
}
