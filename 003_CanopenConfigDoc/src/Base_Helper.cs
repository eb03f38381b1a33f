using System;
using System.IO;

namespace CanopenConfig.Doc
{
    /// <summary>
    /// 通用辅助函数
    /// </summary>
    public static class Base_Helper
    {
        /// <summary>
        /// 程序所在的文件夹(带结尾的路径分隔符)
        /// </summary>
        public static string StartUpPath
        {
            get
            {
                // Callers append "eds\\" and the like, so the folder ends with a separator.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                return dir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? dir : dir + Path.DirectorySeparatorChar;
            }
        }

        /// <summary>
        /// 输出异常信息,不再抛出
        /// </summary>
        /// <param name="e">异常</param>
        public static void PrintExceptionNoThrow(Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }
}
