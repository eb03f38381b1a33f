using System;
using System.IO;

namespace MotionController
{
    /// <summary>
    /// 文件读写
    /// </summary>
    public static class FileMan
    {
        /// <summary>
        /// 读出整个文件；文件不存在或读不出时返回 false。
        /// </summary>
        public static bool ReadFile1(string fileName, ref byte[] data)
        {
            try
            {
                data = File.ReadAllBytes(fileName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 从文件的 offset 处写入 data（文件不存在时新建）。
        /// </summary>
        public static bool WriteFile1(string fileName, byte[] data, int offset)
        {
            try
            {
                using (FileStream fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    fs.Seek(offset, SeekOrigin.Begin);
                    fs.Write(data, 0, data.Length);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
