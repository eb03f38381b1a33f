// Stand-in for the PLC simulator's memory, as the program's variable code writes it (the simulator
// program cannot be had here): values written are kept; nothing is simulated.
using System.Collections.Generic;

namespace PCASM
{
    /// <summary>
    /// Stand-in for the PLC simulator's memory (the real simulator is not part of this build):
    /// values written are kept.
    /// </summary>
    public class M0st
    {
        private static readonly M0st instance = new M0st();

        public static M0st Instance
        {
            get { return instance; }
        }

        public readonly SimPLC PLC = new SimPLC();

        public class SimPLC
        {
            private readonly Dictionary<int, int> mem = new Dictionary<int, int>();

            /// <summary>
            /// 从address起写count个单元为value
            /// </summary>
            public void WriteMem(int address, int count, int value)
            {
                for (int i = 0; i < count; i++)
                    mem[address + i] = value;
            }
        }
    }
}
