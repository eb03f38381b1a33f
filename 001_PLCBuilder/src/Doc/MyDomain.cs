/*
 * Gives the current project's storage-data folder, a process-wide global variable group and the
 * writer for one line of a variable file. The folder is worked out on each read from whatever
 * project BuildHelper holds at that moment.
 */
using System.IO;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// 当前项目的目录与全局变量组
    /// </summary>
    public static class MyDomain
    {
        /// <summary>
        /// 存储区数据目录：当前项目目录（未保存的项目为临时目录）下的PLCData
        /// </summary>
        public static string PLCDataDir
        {
            get
            {
                ProjectLocation cur = BuildHelper.Instance.CurProject;
                // E.g. a project at dir\demo.prj gives dir\PLCData\; with no project the system
                // temp folder is used.
                string dir = cur == null ? Path.GetTempPath() : Path.GetDirectoryName(cur.Path);
                // The trailing separator lets callers append a file name directly.
                return Path.Combine(dir, "PLCData") + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// 全局变量组
        /// </summary>
        public static class XGroup
        {
            /// <summary>
            /// One instance for the whole process, created when XGroup is first used.
            /// </summary>
            public static readonly VariableSet variableset = new VariableSet("全局变量");
        }
    }

    /// <summary>
    /// 变量文件的写法
    /// </summary>
    public static class DocHelper
    {
        /// <summary>
        /// 一行变量声明：名字 : 类型 := 初值; (* 注释 *)
        /// </summary>
        public static void WriteVarFile(StreamWriter sw, string name, string type, string initialValue, string comment)
        {
            // E.g. ("x", "INT", "0", "count") writes "x : INT := 0; (* count *)"; empty initial
            // value or comment drops that part.
            string line = name + " : " + type;
            if (!string.IsNullOrEmpty(initialValue))
                line += " := " + initialValue;
            line += ";";
            if (!string.IsNullOrEmpty(comment))
                line += " (* " + comment + " *)";
            sw.WriteLine(line);
        }
    }
}
