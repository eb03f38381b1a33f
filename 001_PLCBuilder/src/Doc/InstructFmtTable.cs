/*
 * Maps each instruction name to its format while also keeping the formats in the order they were
 * added.
 */
using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 指令格式表：指令名对应的指令格式
    /// </summary>
    public class InstructFmtTable : Dictionary<string, InstructFormat>
    {
        private readonly List<InstructFormat> table = new List<InstructFormat>();

        /// <summary>
        /// 各指令格式，按加入的次序
        /// </summary>
        public List<InstructFormat> Table
        {
            get { return table; }
        }

        public int InstructCount
        {
            get { return table.Count; }
        }

        /// <summary>
        /// 加入一条指令格式（以InsID为键）
        /// </summary>
        public void AddFormat(InstructFormat fmt)
        {
            // The same InsID added twice replaces the dictionary entry but is appended to Table
            // again, so InstructCount counts both.
            this[fmt.InsID] = fmt;
            table.Add(fmt);
        }
    }

    /// <summary>
    /// 指令管理类
    /// </summary>
    public class InstructFactory
    {
    }
}
