using System;
using System.Collections.Generic;
using System.Linq;
using PLCBuilder;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class ExtInterNodeSet : NodeSet
    {
        public ExtInterNodeSet()
        {
            
        }

        public List<ExtInterNode> Programs { get; set; }

        public virtual int ImageIndex { get { return 0; } }

        protected override BaseNode[] GetSubNodes()
        {
            return Programs.ToArray();
        }

        public ExtInterNode GetProgram(InterSource interSource,ExtInterType interType)
        {
            foreach (ExtInterNode o in Programs)
            {
                if (o.InterID == interSource && o.ExtInterType == interType)
                {
                    return o;
                }
            }

            return null;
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
