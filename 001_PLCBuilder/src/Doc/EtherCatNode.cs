using System.Xml.Serialization;
using PLCBuilder.Doc.Data;
using EtherCatConfig.Doc;
using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder.UI;


namespace PLCBuilder.Doc
{
    /// <summary>
    /// Project-tree node for an EtherCAT configuration; ShowName and ImageIndex are reachable only
    /// through IEditNode.
    /// </summary>
    public class EtherCatNode : IEditNode
    {
        public EtherCatNode()
        {
        }
        #region IEditNode 成员

        string PLCBuilder.Doc.Data.IEditNode.ShowName
        {
            get;
            set;
        }
        /// <summary>
        /// EtherCat工程配置信息存储
        /// </summary>
        [XmlIgnore]
        public EtherCat EtherCatInstance { get; set; }

        NodeImageIndex PLCBuilder.Doc.Data.IEditNode.ImageIndex
        {
            get
            {
                return NodeImageIndex.EtherCatConfig;
            }
        }

        public DockContent GetEditForm()
        {
            return null;
        }

        #endregion
    }
}
