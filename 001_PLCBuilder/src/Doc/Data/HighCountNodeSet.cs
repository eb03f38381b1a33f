using System;
using System.Collections.Generic;
using System.Linq;
using PLCBuilder;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class HighCountNodeSet : NodeSet
    {
        public HighCountNodeSet()
        {
           
        }

        public List<HighCountInterNode> Programs { get; set; }

        public virtual int ImageIndex { get { return 0; } }

        public HighCountInterNode GetProgram(InterSource interSource)
        {
            foreach (HighCountInterNode o in Programs)
            {
                if (o.InterID == interSource)
                {
                    return o;
                }
            }

            return null;
        }

        protected override BaseNode[] GetSubNodes()
        {
            return Programs.ToArray();
        }

        public override BaseNode CreateChildProgram()
        {
            return null;
        }

        public override int Add(BaseNode program)
        {
            return 0;
        }

        public override bool Remove(BaseNode program)
        {
            return true;
        }
    }
}
