/*
 * Describes a module with per-channel type and filter settings. Create sizes the channel, type and
 * filter arrays to the same count, and Write2Buffer appends the channel types after the base
 * module record.
 */
using System.IO;

namespace PLCBuilder.Doc.Modules
{
    /// <summary>
    /// 热电偶通道
    /// </summary>
    public class ETC : Module
    {
        public static ETC Create(ModuleID id, string name, int channel,string img)
        {
            return new ETC
            {
                Id = id,
                Name = name,
                ShowImage=img,
                Channels = new Chanel[channel],
                ChannelType = new TCType[channel],
                Filter = new int[channel]
            };
        }

        private TCType[] mChannelType;
        private int[] mFilter;
        public ETC() { }
        public TCType[] ChannelType
        {
            get { return mChannelType; }
            set { mChannelType = value; }
        }
        public int[] Filter
        {
            get { return this.mFilter; }
            set { mFilter = value; }
        }
        public override System.Windows.Forms.Form GetEditForm()
        {
             return base.GetEditForm();
        }
        /// <summary>
        /// Only the types are written, not Filter: a short count, then one ushort per channel, so 4
        /// channels add 2 + 4 × 2 = 10 bytes. The count comes from ChannelType, so it must be
        /// non-null here.
        /// </summary>
        public override bool Write2Buffer(BinaryWriter writer)
        {
            bool result = base.Write2Buffer(writer);
            if (result)
            {
                writer.Write((short)this.ChannelType.Length);
                foreach (var ch in this.ChannelType)
                    writer.Write((ushort)ch);
            }
            return result;
        }
    }
}
