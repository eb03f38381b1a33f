/*
 * Tracks register use as a Hashtable that maps each register type to an ArrayList of integer
 * entries, and acts as an edit node whose form is editDocument. IsUsed and Add find entries
 * through IndexOfAddress. GetIO either defers to the form or splits the table into input and
 * output arrays. ToArray flattens every entry into RegAddress values.
 */
using System;
using System.Collections.Generic;

using WeifenLuo.WinFormsUI.Docking;
using System.Collections;
using PLCBuilder.Doc.Data;

using MC = MotionController;

namespace PLCBuilder.Doc
{
    public partial class UsedRegister : IEditNode
    {
        private Hashtable ht;

        public UsedRegister() 
        { 
        }

        public string ShowName
        {
            get { return "";}
            set { /*Do Nothing*/ }
        }
        public NodeImageIndex ImageIndex
        {
            get { return default(NodeImageIndex); }
        }

        public Hashtable UsedReg
        {
            get { return ht; }
        }

        public bool IsUsed(MC.RegType regType, int address)
        {
            // The queried type must already have an ArrayList in the table; otherwise a is null
            // and reading a.Count throws.
            ArrayList a = (ArrayList)ht[regType];
            int iSearch = IndexOfAddress(a, 0, a.Count, address);
            // A negative index means the entry is absent and gives false. A found entry counts as
            // used only if its UsedFlag bit is set.
            return (iSearch < 0 ? false : (((int)a[iSearch] & UsedFlag) != 0));
        }

        public DockContent GetEditForm()
        {
            if (editDocument != null)
                editDocument.Refresh();
            return editDocument as DockContent;
        }

        public void Refresh()
        {
            if (editDocument != null) editDocument.Refresh();
        }

        public void GetIO(ref int[] input, ref int[] output)
        {
            if (editDocument != null)
            {
                // If CheckRefresh(true) returns 0, the form is checked again with false and input
                // and output stay as the caller passed them. Otherwise they are rebuilt from the
                // table.
                if (editDocument.CheckRefresh(true) == 0)
                    editDocument.CheckRefresh(false);
                else
                    SplitInputOutput(out output, out input, UsedReg);
            }
            else
            {
                SplitInputOutput(out output, out input, UsedReg);
            }
        }

        private int[] ToIntArray(List<int> a)
        {
            int[] i32 = new int[a.Count];
            a.CopyTo(i32);
            return i32;
        }
        public RegAddress[] ToArray()
        {
            List<RegAddress> lst = new List<RegAddress>();
            foreach (MC.RegType regType in UsedReg.Keys)
            {
                foreach (int add in (ArrayList)UsedReg[regType])
                {
                    lst.Add(RegAddress.Create(regType, add));
                }
            }
            RegAddress[] ra = lst.ToArray();
            // Sorting uses the address alone, so entries of different register types end up
            // interleaved by address.
            Array.Sort(ra, (RegAddress r1, RegAddress r2) => { return r1.address - r2.address; });
            return ra;
        }

        public bool Add(MC.RegType regType, int address)
        {
            ArrayList a = (ArrayList)ht[regType];
            // An entry is appended only when IndexOfAddress does not find it, so duplicates are
            // skipped. The method returns true whether or not anything was added.
            if (0 > IndexOfAddress(a, 0, a.Count, address)) a.Add(address);
            return true;
        }
    }
}
