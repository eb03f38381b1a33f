/*
 * Represents one bus slave: whether it is configured, and an IOMaps object made with the node and
 * never replaced, so callers edit it in place.
 */
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 总线上的一个节点（从站）：是否已配置及其IO映射
    /// </summary>
    public class Node
    {
        private readonly IOMaps ioMaps = new IOMaps();

        public Node(bool configFlag)
        {
            ConfigFlag = configFlag;
        }

        public bool ConfigFlag { get; set; }

        public IOMaps GetIOMaps
        {
            get { return ioMaps; }
        }
    }
}
