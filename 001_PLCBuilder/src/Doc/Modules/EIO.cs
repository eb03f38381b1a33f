/*
 * Describes a digital I/O module whose single channel array covers inputs and outputs together,
 * with both counts kept so the split between them stays known.
 */
namespace PLCBuilder.Doc.Modules
{
    public class EIO : Module
    {
        public static EIO Create(ModuleID id, string name, int input, int output,string img)
        {
            // For example, 8 inputs and 4 outputs give a 12-entry channel array.
            return new EIO
            {
                Id = id,
                Name = name,
                ShowImage=img,
                Channels = new Chanel[input + output],
                Input = input,
                Output = output,
            };
        }

        private int mInput;
        private int mOutput;
        public EIO() { }
        public int Input
        {
            get { return mInput; }
            set { mInput = value; }
        }
        public int Output
        {
            get { return mOutput; }
            set { mOutput = value; }
        }
    }
}
