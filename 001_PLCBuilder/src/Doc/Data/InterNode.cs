/*
 * Base for interrupt ladder programs, holding the interrupt source, priority, exchange buffer
 * direction and bound variable.
 */
using System;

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

        //交换缓冲区：输入("InVar")或输出("OutVar")，及绑定的变量("变量名.组GUId")
        public string InterType { get; set; }

        public string StrVarBind { get; set; }
        
    }
}
