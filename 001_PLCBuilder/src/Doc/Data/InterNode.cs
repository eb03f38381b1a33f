using System;
using PLCBuilder;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public abstract class InterNode : LadNode
    {
        protected InterNode()
        {
        }

        protected InterNode(InterSource interID)
        {
            InterID = interID;
        }

        public InterSource InterID { get; set; }

        //优先级
        public ExtInterPriority ExtPriority { get; set; }
        
    }
}
