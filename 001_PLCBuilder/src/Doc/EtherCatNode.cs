/*
 * Wraps an EtherCat configuration as a project tree node that reports whether any slave exists and
 * yields one bus node per slave.
 */
using System.Xml.Serialization;
using PLCBuilder.Doc.Data;
using EtherCatConfig.Doc;
using WeifenLuo.WinFormsUI.Docking;


namespace PLCBuilder.Doc
{
    public class EtherCatNode : IEditNode
    {
        public EtherCatNode()
        {
        }
        /// <summary>
        /// 有从站时启用
        /// </summary>
        [XmlIgnore]
        public bool Enable
        {
            // Derived, not stored: false when no configuration is attached or when it has no
            // slaves.
            get { return EtherCatInstance != null && EtherCatInstance.Slaves.Count > 0; }
        }

        /// <summary>
        /// 各从站的总线节点
        /// </summary>
        public System.Collections.ArrayList GetNodes()
        {
            System.Collections.ArrayList nodes = new System.Collections.ArrayList();
            if (EtherCatInstance != null)
            {
                // Each slave yields Node(true); none of the slave's own data is read.
                foreach (EtherCatSlave s in EtherCatInstance.Slaves)
                    nodes.Add(new Node(true));
            }
            return nodes;
        }

        #region IEditNode 成员

        /// <summary>
        /// Explicit interface implementation, so ShowName and ImageIndex are reachable only through
        /// an IEditNode reference.
        /// </summary>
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
                return NodeImageIndex.EtherCat;
            }
        }

        public DockContent GetEditForm()
        {
            return null;
        }

        #endregion
    }
}
