/*
 * The network master is a device whose node number reads 0, which draws nothing and accepts its
 * property step without a dialog.
 */
using System.Drawing;

namespace EtherCatConfig.Doc
{
    /// <summary>
    /// EtherCat网络的主站（后台系统配置）
    /// </summary>
    public class EtherCatMaster : EtherCatDev
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public EtherCatMaster()
        {
        }

        /// <summary>
        /// 主站的站点编号固定为0
        /// </summary>
        public override int NodeID
        {
            get { return 0; }
            // Assigned values are discarded.
            set { }
        }

        /// <summary>
        /// Cloning gives a new default master.
        /// </summary>
        public override EtherCatDev CreateInstance()
        {
            return new EtherCatMaster();
        }

        public override void Draw(Graphics gp)
        {
        }

        public override bool OnProperty()
        {
            return true;
        }
    }
}
