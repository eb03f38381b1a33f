/*
 * Records where a ladder search hit was found (the node, row, column and matched object) and
 * provides a static matcher that returns the column of a hit in a string.
 */
using System.Text.RegularExpressions;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 梯形图搜索结果
    /// </summary>
    public class LadFindResult
    {
        BaseNode node;

        /// <summary>
        /// 源行
        /// </summary>
        int rowIndex;

        /// <summary>
        /// 源列
        /// </summary>
        int colIndex;

        /// <summary>
        /// 找到的源
        /// </summary>
        object item;

        /// <summary>
        /// Leaves node and item null and row and column 0.
        /// </summary>
        public LadFindResult()
        {
        }

        public LadFindResult(BaseNode node,int row,int col,object item)
        {
            this.node = node;
            this.rowIndex = row;
            this.colIndex = col;
            this.item = item;
        }

        public BaseNode Node
        {
            get
            {
                return node;
            }
        }

        public int Row
        {
            get
            {
                return rowIndex;
            }
        }

        public int Col
        {
            get
            {
                return colIndex;
            }
        }

        public object FindItem
        {
            get
            {
                return item;
            }
        }

        /// <summary>
        /// 在text中查找content，返回所在列，未找到返回-1。RegMatch时content为正则表达式，
        /// WholeWorld时只匹配整个单词。
        /// </summary>
        public static int IndexOf(MatchRegular regular, string content, string text)
        {
            if (string.IsNullOrEmpty(content) || text == null)
                return -1;
            // With neither flag set this is a plain ordinal substring search; for example, "X1" in
            // "LD X10" gives 3.
            if ((regular & (MatchRegular.RegMatch | MatchRegular.WholeWorld)) == 0)
                return text.IndexOf(content, System.StringComparison.Ordinal);
            // With RegMatch, content is used as a raw pattern, so an invalid expression throws
            // ArgumentException; otherwise it is escaped and matched literally.
            string pattern = (regular & MatchRegular.RegMatch) != 0 ? content : Regex.Escape(content);
            // The lookarounds forbid a word character on either side. "X1" in "LD X10" then gives
            // -1 because 0 follows, while "LD X1" gives 3.
            if ((regular & MatchRegular.WholeWorld) != 0)
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            Match m = Regex.Match(text, pattern);
            return m.Success ? m.Index : -1;
        }
    }
}
