using System.Collections.Generic;

namespace PCASM
{
    /// <summary>
    /// Stand-in for the PLC simulator's memory (the real simulator is not part of this build):
    /// values written are kept and can be read back.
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

            public int ReadMem(int address)
            {
                int v;
                return mem.TryGetValue(address, out v) ? v : 0;
            }
        }
    }
}
