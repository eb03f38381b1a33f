/*
 * Accumulates indented C-style text in a single StringBuilder. AppendLeftBracket writes the prefix
 * set by AppendStart followed by an opening brace and raises the indent level, AppendRightBracket
 * lowers the level before writing the closing brace, and AppendLabel writes a line at the current
 * level. Each level is four spaces.
 */
using System.Collections.Generic;
using System.Text;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 缩进代码编辑器
    /// </summary>
    public class CodeBuilder
    {
        /// <summary>
        /// 代码文本
        /// </summary>
        StringBuilder sb;
        /// <summary>
        /// 缩进层级
        /// </summary>
        int level;
        
        public CodeBuilder()
        {
            sb = new StringBuilder();
            level = 0;
        }

        /// <summary>
        /// 用到的软元件名
        /// </summary>
        public List<string> softs = new List<string>();

        /// <summary>
        /// 梯形图代码行
        /// </summary>
        public List<string> lad = new List<string>();

        /// <summary>
        /// Code, LineHead and LineStart all return the same builder, so text appended through them
        /// lands at the current end with no indent added.
        /// </summary>
        public StringBuilder Code
        {
            get
            {
                return sb;
            }
        }

        public StringBuilder LineHead
        {
            get
            {
                return sb;
            }
        }

        public CodeBuilder AppendLabel(string label)
        {
            AppendIndent();
            sb.Append(label + "\r\n");

            return this;
        }

        /// <summary>
        /// 上次描述符
        /// </summary>
        string codeEx;

        /// <summary>
        /// 行首缩进
        /// </summary>
        private void AppendIndent()
        {

            for (int i = 0; i < level; i++)
                sb.Append("    ");
        }

        public CodeBuilder AppendLeftBracket()
        {
            AppendIndent();
            // codeEx is never cleared, so the last AppendStart prefix repeats before every later
            // opening brace. For example, AppendStart("if (a) ") then AppendLeftBracket at level 1
            // writes four spaces, "if (a) {" and a line break.
            sb.Append(codeEx);
            sb.Append("{\r\n");
            
            level++;

            return this;
        }

        public CodeBuilder AppendRightBracket()
        {
            // The decrement comes first so the closing brace lines up with its opening one. An
            // extra call drives level below 0, and the indent loop then writes nothing.
            level--;
            AppendIndent();
            sb.Append("}\r\n");

            return this;
        }

        public CodeBuilder AppendStart(string code)
        {
            codeEx = code;

            return this;
        }

        public StringBuilder LineStart()
        {
            return sb;
        }
    }
}
