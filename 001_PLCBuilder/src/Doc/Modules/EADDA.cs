/*
 * Describes a module with separate AD and DA channel sets. Create sizes the channel array from the
 * AD count and ChanelDA from the DA count. Write2Buffer extends the base module record with a
 * fixed trailer.
 */
using System.IO;

namespace PLCBuilder.Doc.Modules
{
    public class EADDA : Module
    {
        public static EADDA Create(ModuleID id, string name, int ad, int da,string img)
        {
           
            return new EADDA
            {
                Id = id,
                Name = name,
                ShowImage=img,
                Channels = new Chanel[ad],
                ChanelDA = new DigitalRange[da],
            };
        }

        private DigitalRange[] mChanelAD;
        private DigitalRange[] mChanelDA;
        public EADDA() { }
        public DigitalRange[] ChanelAD
        {
            get { return mChanelAD; }
            set { mChanelAD = value; }
        }
        public DigitalRange[] ChanelDA
        {
            get { return mChanelDA; }
            set { mChanelDA = value; }
        }
        public override System.Windows.Forms.Form GetEditForm()
        {
            return base.GetEditForm();
        }
        /// <summary>
        /// Appends two Int32 zeros, 8 bytes in all, only when the base record was written, and
        /// passes the base result through unchanged.
        /// </summary>
        public override bool Write2Buffer(BinaryWriter writer)
        {
            bool result = base.Write2Buffer(writer);
            if (result)
            {
                writer.Write(0);
                writer.Write(0);
            }
            return result;
        }
    }
}
