/*
 * Base for collections of program nodes; subclasses create, add, remove and list their children.
 */
using System;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public abstract class NodeSet
    {
        protected NodeSet()
        {
        }

        /// <summary>
        /// Returns whatever GetSubNodes gives, which may be null.
        /// </summary>
        public BaseNode[] FullSubNodeArrays
        {
            get
            {
                return GetSubNodes();
            }
        }

        public abstract BaseNode CreateChildProgram();
        public abstract int Add(BaseNode program);
        public abstract bool Remove(BaseNode program);
        protected abstract BaseNode[] GetSubNodes();
    }
}
