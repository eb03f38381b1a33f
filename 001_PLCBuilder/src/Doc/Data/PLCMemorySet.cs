using System;
using System.Collections.Generic;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.Doc.Data
{
    /// <summary>
    /// The list stays null until CreateNew or the setter gives it a value. Each method checks for
    /// null on its own.
    /// </summary>
    [Serializable]
    public class PLCMemorySet
    {
        private List<PLCMemory> plcMemorys;
        public PLCMemorySet()
        {
        }

        public List<PLCMemory> PlcMemorys
        {
            get { return plcMemorys; }
            set 
            {
                plcMemorys = value;
            }
        }

        public PLCMemory Find(string name)
        {
            if (plcMemorys == null)
                return null;
            foreach (PLCMemory mem in plcMemorys)
            {
                // Names are compared without regard to case, and the first match is returned.
                if (string.Compare(name, mem.ShowName, true) != 0)
                    continue;

                return mem;
            }
            return null;
        }

        /// <summary>
        /// Creates a memory but does not add it to the list, so the caller must add it.
        /// </summary>
        public PLCMemory CreateNew()
        {
            if (plcMemorys == null)
                plcMemorys = new List<PLCMemory>();

            PLCMemory line = new PLCMemory();

            return line;
        }

        public bool Remove(PLCMemory m)
        {
            if (null == plcMemorys)
                return false;
            if (!plcMemorys.Remove(m))
                return false;

            // The removed memory's data is saved to the data directory after removal. If the
            // buffer was never created, this call hits the null datas in Save.
            m.Save(MyDomain.PLCDataDir + m.ShowName, false);

            return true;
        }
    }
}
