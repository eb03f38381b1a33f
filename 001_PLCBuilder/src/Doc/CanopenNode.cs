/*
 * Exposes a CANopen configuration as a project tree node and answers questions about its slaves:
 * whether any exist, whether a station number is an enabled slave, whether an object is
 * PDO-mapped, and which bus nodes they form. Canopen is excluded from XML serialization, so every
 * answer is computed from whatever configuration is attached at call time.
 */
using System.Xml.Serialization;
using PLCBuilder.Doc.Data;
using CanopenConfig.Doc;

namespace PLCBuilder.Doc
{
    public class CanopenNode : IEditNode
    {
        public CanopenNode()
        {
        }

        [XmlIgnore]
        public Canopen Canopen { get; set; }

        /// <summary>
        /// 有从站时启用
        /// </summary>
        [XmlIgnore]
        public bool Enable
        {
            get { return Canopen != null && Canopen.Slaves.Count > 0; }
        }

        /// <summary>
        /// 从站控制器
        /// </summary>
        [XmlIgnore]
        public System.Collections.Generic.List<CanopenSlave> Controllers
        {
            // Null when no configuration is attached, and the methods below test for that before
            // they iterate.
            get { return Canopen == null ? null : Canopen.Slaves; }
        }

        /// <summary>
        /// 站号idx是启用的从站
        /// </summary>
        public bool StationController(int idx)
        {
            // True only for a slave that is both enabled and has a NodeID equal to idx; for
            // example, a disabled slave 3 makes StationController(3) false.
            return Controllers != null && Controllers.Exists(s => s.IsEnable && s.NodeID == idx);
        }

        /// <summary>
        /// 对象index:subIndex被某个从站的PDO映射
        /// </summary>
        public bool IsUse(int index, int subIndex, int bit)
        {
            if (Controllers == null)
                return false;
            foreach (CanopenSlave s in Controllers)
            {
                foreach (PDOItem pdo in s.PdoMapItems)
                {
                    // An item matches when CobID equals index and SubID equals subIndex. Every
                    // mapping item of every slave is checked, enabled or not, and items whose list
                    // is null are passed over.
                    if (pdo.Items != null && pdo.Items.Exists(i => i.CobID == index && i.SubID == subIndex))
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 各从站的总线节点
        /// </summary>
        public System.Collections.ArrayList GetNodes()
        {
            System.Collections.ArrayList nodes = new System.Collections.ArrayList();
            if (Controllers != null)
            {
                // Adds one Node per slave in list order, each carrying that slave's IsEnable flag.
                // With no configuration the list comes back empty, not null.
                foreach (CanopenSlave s in Controllers)
                    nodes.Add(new Node(s.IsEnable));
            }
            return nodes;
        }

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
                return NodeImageIndex.Canopen;
            }
        }

        #endregion
    }
}
