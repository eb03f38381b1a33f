using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 梯形图搜索结果
    /// </summary>
    public class LadFindResult
    {
        LadNode node;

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
        /// Leaves every field at null or 0.
        /// </summary>
        public LadFindResult()
        {
        }

        public LadFindResult(LadNode node,int row,int col,object item)
        {
            this.node = node;
            this.rowIndex = row;
            this.colIndex = col;
            this.item = item;
        }

        public LadNode Node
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
    }
}
