using System.Xml.Serialization;
using PLCBuilder.Doc.Data;
using CanopenConfig.Doc;
using WeifenLuo.WinFormsUI.Docking;
using PLCBuilder.UI;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// Project-tree node for a CANopen configuration; it opens no editor form of its own.
    /// </summary>
    public class CanopenNode : IEditNode
    {
        public CanopenNode()
        {
        }

        /// <summary>
        /// Not written to the project XML, so it must be set again after loading.
        /// </summary>
        [XmlIgnore]
        public Canopen Canopen { get; set; }

        #region IEditNode 成员

        public global::WeifenLuo.WinFormsUI.Docking.DockContent GetEditForm()
        {
            return null;
        }
        /// <summary>
        /// 显示的名字
        /// </summary>
        public string ShowName { get; set; }

        public NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.CanOpenConfig;
            }
        }

        #endregion
    }
}
