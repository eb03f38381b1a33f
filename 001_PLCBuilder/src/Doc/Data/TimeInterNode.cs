/*
 * Models timer-interrupt programs and their container. A TimeInterNode stores a tick count that
 * must be a multiple of the base tick, which is MinTickTimes divided by 1000. Its interrupt source
 * decides whether its display and function names carry that count or are just the source name.
 * TimeInterNodeSet keeps the nodes in a list and looks them up by source.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc.Data
{
    [Serializable]
    public class TimeInterNode : InterNode
    {
        private int tickTimes;
        public TimeInterNode()
            : base()
        {
            
                // A new node starts at one base tick.
                tickTimes =TickTime.Instance.MinTickTimes/1000;
            
        }

        public TimeInterNode(InterSource interSource)
            : base(interSource)
        {
            
                tickTimes =TickTime.Instance.MinTickTimes/1000;
            
        }

        public int TickTimes
        {
            get { return tickTimes; }
            set
            {
                // A value that is not a multiple of the base falls back to the base: with base 5,
                // 12 becomes 5 and 15 is kept. The base must be nonzero here, since value % 0
                // throws DivideByZeroException.
                if(value%(TickTime.Instance.MinTickTimes/1000)!=0)
                    tickTimes =TickTime.Instance.MinTickTimes/1000;
                else
                    tickTimes = value;
            }
        }

        public override NodeImageIndex ImageIndex
        {
            get
            {
                return NodeImageIndex.time_ladder;
            }
        }

        private const string TimeInterPrefix = "定时中断";

        public static string GetInterShowName(InterSource interID, int times)
        {
            // Only Specific interrupts show the prefix and the tick count, so 10 gives the prefix
            // followed by 10. Every other source shows its enum name.
            if (interID == InterSource.Specific)
                return TimeInterPrefix + times;

            switch (interID)
            {
                default:
                    return interID.ToString();
            }
        }

        public override string ShowName
        {
            get
            {
                return GetInterShowName(InterID, this.tickTimes);
            }
        }

        public override string FuncName
        {
            get
            {
                // Specific gives "T_" plus the tick count, such as "T_10".
                if (InterID==InterSource.Specific)
                    return "T_" + tickTimes;
                else
                    return InterID.ToString();
            }
        }

        public override bool OnProperty()
        {
            if (Program.ThisApp.ShowModal(this))
            {
                Program.ThisApp.UpdateNode(this);
                return true;
            }
            return false;
        }
    }

    [Serializable]
    public class TimeInterNodeSet : NodeSet
    {
        private List<TimeInterNode> programs;

        public TimeInterNodeSet()
            : base()
        {
            programs = new List<TimeInterNode>();
        }

        public List<TimeInterNode> Programs
        {
            get
            {
                return programs;
            }
            set
            {
                programs = value;
            }
        }
        public virtual int ImageIndex
        {
            get
            {
                return 0;
            }
        }

        public TimeInterNode GetProgram(InterSource interSource)
        {
            // Returns the first node with the given source, so with several Specific nodes only
            // the earliest in the list is found.
            foreach (TimeInterNode c in programs)
            {
                if (c.InterID == interSource)
                {
                    return c;
                }
            }
            return null;
        }

        protected override BaseNode[] GetSubNodes()
        {
            if (programs != null)
                return programs.ToArray();
            return null;
        }

        public override BaseNode CreateChildProgram()
        {
            return new TimeInterNode();
        }

        public override int Add(BaseNode program)
        {
            if (this.programs == null)
                programs = new List<TimeInterNode>();
            // The cast throws for a node of another type. The return value is the index of the
            // added node.
            programs.Add((TimeInterNode)program);

            return (programs.Count - 1);
        }

        public override bool Remove(BaseNode program)
        {
            if (program is TimeInterNode)
            {
                return programs.Remove((TimeInterNode)program);
            }
            return false;
        }

    }
}
