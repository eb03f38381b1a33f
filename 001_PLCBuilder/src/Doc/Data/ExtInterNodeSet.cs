/*
 * Keeps the list of extended interrupt programs, adds and removes them, and finds one by interrupt
 * source and extended type.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class ExtInterNodeSet : NodeSet
    {
        public ExtInterNodeSet()
        {
            Programs = new List<ExtInterNode>();
        }

        public List<ExtInterNode> Programs { get; set; }

        public virtual int ImageIndex { get { return 0; } }

        /// <summary>
        /// Returns a copy of the list, or null when Programs is null.
        /// </summary>
        protected override BaseNode[] GetSubNodes()
        {
            if (Programs != null)
                return Programs.ToArray();
            return null;
        }

        /// <summary>
        /// Returns the first node matching both keys, or null; Programs must not be null here.
        /// </summary>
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
            return new ExtInterNode();
        }

        /// <summary>
        /// Creates the list if it is null; a node of any other type fails the cast. Returns the new
        /// node's index.
        /// </summary>
        public override int Add(BaseNode program)
        {
            if (this.Programs == null)
                Programs = new List<ExtInterNode>();
            Programs.Add((ExtInterNode)program);

            return (Programs.Count - 1);
        }

        /// <summary>
        /// Returns false for other node types, for a null list, or for a node not in the list.
        /// </summary>
        public override bool Remove(BaseNode program)
        {
            if (program is ExtInterNode && Programs != null)
            {
                return Programs.Remove((ExtInterNode)program);
            }
            return false;
        }
    }
}
