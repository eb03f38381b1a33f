/*
 * Hands out sequence numbers for instructions from two independent counters, one for instructions
 * carrying debug tags and one for all others. FindOrAdd returns the stored number for a known
 * instruction and the next number, starting at 1, for a new one.
 */
using PLCBuilder.Doc.Data;
using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 指令与编号信息
    /// </summary>
    public class CodeParam
    {
        /// <summary>
        /// 编号序数集合
        /// </summary>
        class InsIndexItem
        {
            public Instruct Ins;
            public int Index;
        }

        /// <summary>
        /// 包含时钟段的编号
        /// </summary>
        int tgIndex;

        /// <summary>
        /// 包含时钟段的编号序数
        /// </summary>
        List<InsIndexItem> tgItems;

        /// <summary>
        /// 不包含时钟段的编号
        /// </summary>
        int insIndex;

        /// <summary>
        /// 不包含时钟段的编号
        /// </summary>
        List<InsIndexItem> insItems;

        public CodeParam()
        {
            tgItems = new List<InsIndexItem>();
            insItems = new List<InsIndexItem>();
        }

        /// <summary>
        /// 得到包含调试信息的指令个数
        /// </summary>
        /// <returns></returns>
        public int GetTGNum()
        {
            return this.tgItems.Count;
        }

        /// <summary>
        /// 得到插入的T指令及其编号
        /// </summary>
        /// <param name="ins"></param>
        /// <returns></returns>
        public int GetInsTig(Instruct ins)
        {
            return this.FindOrAdd(ins, this.tgItems, ref this.tgIndex);
        }

        private int FindOrAdd(Instruct ins, List<InsIndexItem> items,
ref int index)
        {
            // Linear search comparing with ==. For example, GetInsID(a) = 1, GetInsID(b) = 2 and
            // GetInsID(a) = 1 again, while GetInsTig(b) starts its own count at 1.
            for (int i = 0; i < items.Count; i++)
            {
                if (ins == items[i].Ins)
                {
                    return items[i].Index;
                }
            }
            InsIndexItem item = new InsIndexItem();
            item.Ins = ins;
            items.Add(item);
            // The pre-increment makes the first number 1 and keeps index equal to the number of
            // items in the list, which is why GetTGNum can return the list count.
            item.Index = ++index;
            return index;
        }

        /// <summary>
        /// 得到指令编号
        /// </summary>
        /// <param name="ins"></param>
        /// <returns></returns>
        public int GetInsID(Instruct ins)
        {
            return this.FindOrAdd(ins, this.insItems, ref this.insIndex);
        }
    }
}
