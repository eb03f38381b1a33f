/*
 * Keeps the list of high-speed count interrupt programs, adds and removes them, and finds one by
 * interrupt source.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class HighCountNodeSet : NodeSet
    {
        public HighCountNodeSet()
        {
            Programs = new List<HighCountInterNode>();
        }

        public List<HighCountInterNode> Programs { get; set; }

        public virtual int ImageIndex { get { return 0; } }

        /// <summary>
        /// Returns the first node with this source, or null; Programs must not be null here.
        /// </summary>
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

        /// <summary>
        /// Returns a copy of the list, or null when Programs is null.
        /// </summary>
        protected override BaseNode[] GetSubNodes()
        {
            if (Programs != null)
                return Programs.ToArray();
            return null;
        }

        public override BaseNode CreateChildProgram()
        {
            return new HighCountInterNode();
        }

        /// <summary>
        /// Creates the list if it is null; a node of any other type fails the cast. Returns the new
        /// node's index.
        /// </summary>
        public override int Add(BaseNode program)
        {
            if (this.Programs == null)
                Programs = new List<HighCountInterNode>();
            Programs.Add((HighCountInterNode)program);

            return (Programs.Count - 1);
        }

        /// <summary>
        /// Returns false for other node types, for a null list, or for a node not in the list.
        /// </summary>
        public override bool Remove(BaseNode program)
        {
            if (program is HighCountInterNode && Programs != null)
            {
                return Programs.Remove((HighCountInterNode)program);
            }
            return false;
        }
    }
}
