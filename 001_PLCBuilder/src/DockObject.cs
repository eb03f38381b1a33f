/*
 * Lazily builds, on first read, one shared instruction format table from every format of every
 * instruction in the project's help list, expanding groups into their members; also exposes the
 * system default font name.
 */
using System.Drawing;
using PLCBuilder.Doc;

namespace PLCBuilder
{
    /// <summary>
    /// 停靠窗口和控件共用的对象：指令格式表、系统字体
    /// </summary>
    public static class DockObject
    {
        private static InstructFmtTable instructTable;

        /// <summary>
        /// 指令格式表，由指令帮助表中各指令的格式生成
        /// </summary>
        public static InstructFmtTable InstructTable {
            get {
                if (instructTable == null) {
                    instructTable = new InstructFmtTable();
                    foreach (InstructHelp group in ProjectDocument.Instance.InstructList) {
                        // A single instruction is wrapped in a one-item list so groups and lone
                        // instructions share the same inner loop.
                        foreach (InstructHelp help in group.IsGroup ? group.InstructList : new InstructHelpList { group }) {
                            foreach (InstructFormat fmt in help.GetInstructFormat())
                                instructTable.AddFormat(fmt);
                        }
                    }
                }
                // Later reads return the table built on the first read; it is not rebuilt.
                return instructTable;
            }
        }

        public static string SystemFontName {
            get { return SystemFonts.DefaultFont.Name; }
        }
    }
}
