/*
 * Describes the controller's register families. RegisterSeg names a segment together with its
 * register count and default display format. Register ties a key name to a segment and a start
 * offset within it. The three shared segments are fixed static instances. Each small subclass at
 * the end fixes one key name and segment, all starting at 0. A register's name is its key name
 * followed by its address.
 */
namespace MotionController
{
    /// <summary>
    /// 寄存器段
    /// </summary>
    public class RegisterSeg
    {
        /// <summary>
        /// These three segments are shared by every Register subclass below. DY and RW count one
        /// register each and MD two, and all three default to format 0 (decimal).
        /// </summary>
        public static readonly RegisterSeg DY = new RegisterSeg("DY", 1, 0);  //位映射段
        public static readonly RegisterSeg MD = new RegisterSeg("MD", 2, 0);  //双字段
        public static readonly RegisterSeg RW = new RegisterSeg("RW", 1, 0);  //读写字段

        private readonly string name;
        private readonly int regCount;
        private readonly int format;

        public RegisterSeg(string name, int regCount, int format)
        {
            this.name = name;
            this.regCount = regCount;
            this.format = format;
        }

        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// 段内寄存器个数
        /// </summary>
        public int RegCount
        {
            get { return regCount; }
        }

        /// <summary>
        /// 段的默认显示格式（监控格式的序号，0为十进制）
        /// </summary>
        public int Format
        {
            get { return format; }
        }

        /// <summary>
        /// Returns the segment name, so a segment prints as, for example, "MD".
        /// </summary>
        public override string ToString()
        {
            return name;
        }
    }

    /// <summary>
    /// 控制器中的一类寄存器（设备），以键名区分，如 "VAR"、"FLAG"。
    /// </summary>
    public class Register
    {
        private readonly string name;
        private readonly RegisterSeg seg;
        private readonly int segStart;
        /// <summary>
        /// Four hex digits by default, which fits one 16-bit word; the setter can change it.
        /// </summary>
        private int hexFormatStrLength = 4;

        /// <summary>
        /// Nothing is checked: seg and segStart are kept as given.
        /// </summary>
        public Register(string name, RegisterSeg seg, int segStart)
        {
            this.name = name;
            this.seg = seg;
            this.segStart = segStart;
        }

        /// <summary>
        /// 键名
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        /// 所在段
        /// </summary>
        public RegisterSeg Seg
        {
            get { return seg; }
        }

        /// <summary>
        /// 段内起始地址
        /// </summary>
        public int SegStart
        {
            get { return segStart; }
        }

        /// <summary>
        /// 十六进制显示的位数
        /// </summary>
        public int HexFormatStrLength
        {
            get { return hexFormatStrLength; }
            set { hexFormatStrLength = value; }
        }

        /// <summary>
        /// 地址对应的软元件名：键名加地址，如 "VAR12"；unit 为每个地址所占的单元数，名称不随它变化。
        /// </summary>
        public virtual string GetSoftRegName(int address, int unit)
        {
            // The address is written in decimal without padding, so address 7 on FLAG gives
            // "FLAG7". Subclasses may override this method.
            return name + address.ToString();
        }
    }

    /// <summary>
    /// Each subclass only fixes its key name and segment. VAR, COMP, PARAM and ENCPOS use the
    /// two-register MD segment; FLAG, AXIS and TABLE use RW; the input, output, DI, DO and logic
    /// registers use DY.
    /// </summary>
    public class Variables : Register { public Variables() : base("VAR", RegisterSeg.MD, 0) { } }
    public class Flags : Register { public Flags() : base("FLAG", RegisterSeg.RW, 0) { } }
    public class Compens : Register { public Compens() : base("COMP", RegisterSeg.MD, 0) { } }
    public class Parameters : Register { public Parameters() : base("PARAM", RegisterSeg.MD, 0) { } }
    public class Inputs : Register { public Inputs() : base("INPUT", RegisterSeg.DY, 0) { } }
    public class Outputs : Register { public Outputs() : base("OUTPUT", RegisterSeg.DY, 0) { } }
    public class DI : Register { public DI() : base("DI", RegisterSeg.DY, 0) { } }
    public class DO : Register { public DO() : base("DO", RegisterSeg.DY, 0) { } }
    public class LogicInput : Register { public LogicInput() : base("LI", RegisterSeg.DY, 0) { } }
    public class LogicOutput : Register { public LogicOutput() : base("LO", RegisterSeg.DY, 0) { } }
    public class AxisState : Register { public AxisState() : base("AXIS", RegisterSeg.RW, 0) { } }
    public class MTables : Register { public MTables() : base("TABLE", RegisterSeg.RW, 0) { } }
    public class EncPos : Register { public EncPos() : base("ENCPOS", RegisterSeg.MD, 0) { } }
}
