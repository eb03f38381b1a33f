/*
 * Builds and fills the soft-element usage table: ht maps each register type to an ArrayList of
 * addresses. Clear must run first, since it creates one empty list per RegType that AddSoft then
 * casts and searches. Each stored address carries UsedFlag, and lookups and the X/Y split mask
 * that bit off. Alongside, each program node's address range is kept by id, and parameter initial
 * values are read from the linked PLC.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PLCBuilder.Doc.Data;

using MC = MotionController;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 软元件使用表的另一半：表的建立、查找与各节点登记使用情况
    /// </summary>
    public partial class UsedRegister
    {
        /// <summary>
        /// 已使用标志位
        /// </summary>
        private const int UsedFlag = 0x10000000;

        /// <summary>
        /// 使用表的显示窗体（打开时）
        /// </summary>
        private IUsedRegisterView editDocument;

        /// <summary>
        /// 关联的PLC
        /// </summary>
        public PLC plc;

        /// <summary>
        /// 第二位置参数是否启用
        /// </summary>
        public bool isSecondPositionActive;

        private PLCModel model;

        /// <summary>
        /// 各程序节点占用的程序地址范围
        /// </summary>
        private readonly Dictionary<int, KeyValuePair<uint, uint>> prgRanges = new Dictionary<int, KeyValuePair<uint, uint>>();

        /// <summary>
        /// 清空：每种寄存器一张空表
        /// </summary>
        public void Clear()
        {
            // Replaces the table outright, so old lists are dropped rather than emptied.
            ht = new Hashtable();
            foreach (MC.RegType regType in Enum.GetValues(typeof(MC.RegType)))
                ht[regType] = new ArrayList();
            prgRanges.Clear();
        }

        public void SetModel(PLCModel model)
        {
            this.model = model;
        }

        /// <summary>
        /// 参数变量的初始值，没有该变量时为0
        /// </summary>
        public int GetUseParam(string name)
        {
            List<Variable> vars = null;
            // With several variables of that name, the first one's default is used.
            if (plc == null || !plc.GetVariableByName(name, ref vars) || vars == null || vars.Count == 0)
                return 0;
            VariableData data = vars[0].VarData;
            return data == null ? 0 : data.defaultValue;
        }

        public void SetPrgRange(int uid, uint start, uint end)
        {
            // A later call for the same uid overwrites the earlier range.
            prgRanges[uid] = new KeyValuePair<uint, uint>(start, end);
        }

        /// <summary>
        /// 登记使用的软元件
        /// </summary>
        public bool AddSoft(MC.RegType regType, int address)
        {
            // Linear search, so each call costs O(n) in that type's entries.
            ArrayList a = (ArrayList)ht[regType];
            // E.g. address 100 is stored as 0x10000064; adding 100 again finds it and keeps one
            // entry.
            int i = IndexOfAddress(a, 0, a.Count, address);
            if (i < 0)
                a.Add(address | UsedFlag);
            else
                a[i] = (int)a[i] | UsedFlag;
            // Always true; a used address is never refused.
            return true;
        }

        /// <summary>
        /// 在a的[start, start+count)中找地址，返回下标，没有时返回-1
        /// </summary>
        private static int IndexOfAddress(ArrayList a, int start, int count, int address)
        {
            for (int i = start; i < start + count; i++)
            {
                // Masks UsedFlag so the stored value matches the plain address.
                if (((int)a[i] & ~UsedFlag) == address)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// 把X、Y的使用地址分别取出
        /// </summary>
        private static void SplitInputOutput(out int[] output, out int[] input, Hashtable used)
        {
            // Only Y and X are taken; a missing list yields an empty array.
            output = ToAddresses((ArrayList)used[MC.RegType.Y]);
            input = ToAddresses((ArrayList)used[MC.RegType.X]);
        }

        private static int[] ToAddresses(ArrayList a)
        {
            List<int> l = new List<int>();
            if (a != null)
            {
                foreach (int v in a)
                    l.Add(v & ~UsedFlag);
            }
            return l.ToArray();
        }
    }

    /// <summary>
    /// 软元件使用表的显示窗体
    /// </summary>
    public interface IUsedRegisterView
    {
        void Refresh();

        int CheckRefresh(bool refresh);
    }
}
