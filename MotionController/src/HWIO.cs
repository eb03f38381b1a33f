/*
 * Describes one controller IO point as a logic type plus a number, which callers set through the
 * constructor or the settable properties.
 */
namespace MotionController
{
    /// <summary>
    /// 硬件IO的逻辑类型
    /// </summary>
    public enum HWLogicType
    {
        NONE = 0,
        /// <summary>
        /// X members are inputs and Y members outputs, each either immediate or soft-scan.
        /// </summary>
        X_IMMEGATE,       //立即输入
        X_SOFT_SCANMODE,  //软扫描输入
        Y_IMMEGATE,       //立即输出
        Y_SOFT_SCANMODE,  //软扫描输出
    }

    /// <summary>
    /// 控制器的一个硬件IO点
    /// </summary>
    public class HWIO
    {
        private HWLogicType logicType;
        private uint num;

        /// <summary>
        /// Leaves LogicType as NONE and Num as 0 until they are set.
        /// </summary>
        public HWIO()
        {
        }

        public HWIO(HWLogicType logicType, uint num)
        {
            this.logicType = logicType;
            this.num = num;
        }

        /// <summary>
        /// 逻辑类型
        /// </summary>
        public HWLogicType LogicType
        {
            get { return logicType; }
            set { logicType = value; }
        }

        /// <summary>
        /// IO编号
        /// </summary>
        public uint Num
        {
            get { return num; }
            set { num = value; }
        }
    }
}
