/*
 * Works on a LadFunction given at construction, which can later be swapped through the write-only
 * Lad property. Offers copying of a block of rows and columns, a check for whether pasting is
 * possible, and pasting at a starting row and column, each returning a bool.
 */
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    public class InsOperateHelper
    {
        private LadFunction lad;

        public InsOperateHelper(LadFunction lad)
        {
            this.lad = lad;
        }

        public LadFunction Lad
        {
            set { lad = value; }
        }

        public bool Copy(int rowS, int rowNum, int colS, int colNum)
        {
            return true;
        }

        public bool CanPaste()
        {
            return true;
        }

        public bool Paste(int rowS, int colS)
        {
            return true;
        }
    }
}
