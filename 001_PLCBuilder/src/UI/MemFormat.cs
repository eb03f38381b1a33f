using MotionController;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 存储区格式：a region with its data size per address; a count of 0 leaves the count free.
    /// </summary>
    public class MemFormat
    {
        public RegType reg;
        public int dataSize;
        public int count;

        public MemFormat(RegType reg, int dataSize, int count)
        {
            this.reg = reg;
            this.dataSize = dataSize;
            this.count = count;
        }

        public override string ToString()
        {
            return reg.ToString();
        }
    }
}
