/*
 * Collects the instructions tied to one line number into two lists, one for output and one for
 * input. The line number is fixed when the object is built. Both lists start empty and are handed
 * out by reference, so callers fill them directly.
 */
using System.Collections.Generic;

using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    public class InsLineRoute
    {
        private int lineNum;
        private List<Instruct> outputIns;
        private List<Instruct> inputIns;

        public InsLineRoute(int lineNum)
        {
            this.lineNum = lineNum;
            outputIns = new List<Instruct>();
            inputIns = new List<Instruct>();
        }

        public int LineNum
        {
            get { return lineNum; }
        }

        public List<Instruct> OutputIns
        {
            get { return outputIns; }
        }

        public List<Instruct> InputIns
        {
            get { return inputIns; }
        }
    }
}
