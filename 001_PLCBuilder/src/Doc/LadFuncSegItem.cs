/*
 * Tree item pairing one LineInstruct with an optional list of child items.
 */
using System.Collections.Generic;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 梯形图函数段项目
    /// </summary>
    public class LadFuncSegItem
    {
        /// <summary>
        /// 当前行
        /// </summary>
        Data.LineInstruct line;

        /// <summary>
        /// 子项目
        /// </summary>
        List<LadFuncSegItem> subItems;

        /// <summary>
        /// Only the line is set here; SubItems stays null until assigned, so readers must check it
        /// before iterating.
        /// </summary>
        public LadFuncSegItem(LineInstruct lineIns)
        {
            line = lineIns;
        }

        public LineInstruct CurLine
        {
            get { return line; }
            set { line = value; }
        }

        /// <summary>
        /// 得到备注名字
        /// </summary>
        /// <param name="fill"></param>
        /// <returns></returns>
        public string GetRemarkName(bool fill=false)
        {
            return null;
        }
        public List<LadFuncSegItem> SubItems
        {
            get { return subItems; }
            set { subItems = value; }
        }

    }
}
