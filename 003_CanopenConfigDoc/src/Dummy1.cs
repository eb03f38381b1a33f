namespace CanopenConfig.Doc
{
    /// <summary>
    /// 设备支持的虚拟对象信息
    /// </summary>
    public class Dummy1
    {
        /// <summary>
        /// BOOLEAN虚拟变量支持的标志
        /// </summary>
        public int Dummy0001;

        /// <summary>
        /// INTEGER8虚拟变量支持的标志
        /// </summary>
        public int Dummy0002;

        /// <summary>
        /// INTEGER16虚拟变量支持的标志
        /// </summary>
        public int Dummy0003;

        /// <summary>
        /// INTEGER32虚拟变量支持的标志
        /// </summary>
        public int Dummy0004;

        /// <summary>
        /// UNSIGNED8虚拟变量支持的标志
        /// </summary>
        public int Dummy0005;

        /// <summary>
        /// UNSIGNED16虚拟变量支持的标志
        /// </summary>
        public int Dummy0006;

        /// <summary>
        /// UNSIGNED32虚拟变量支持的标志
        /// </summary>
        public int Dummy0007;

        /// <summary>
        /// 默认构造
        /// </summary>
        public Dummy1()
        {
        }
    }
}
