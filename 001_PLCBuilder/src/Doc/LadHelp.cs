/*
 * Serializable holder for an instruction-help entry: a name and its list of InstructHelp items.
 */
using System;
using System.Collections.Generic;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 指令编辑帮助
    /// </summary>
     [Serializable]
    public class LadHelp
    {
        /// <summary>
        /// 由FuncDic.xml配置文件生成帮助信息
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static LadHelp Create(string name)
        {
            return null;
        }

        public LadHelp()
        {
        }

        public string Name
        {
            get;
            set;
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public List<InstructHelp> InsItems
        {
            get;
            set;
        }
    }
}
