/*
 * Reads single values from an INI file, rescanning the whole file on every call and matching
 * section and key without regard to case.
 */
using System;
using System.IO;

namespace DotNet.Utilities
{
    /// <summary>
    /// INI文件读取
    /// </summary>
    public class IniFiles
    {
        public string FileName;

        public IniFiles(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// 读取节中键的值，没有时返回空字符串
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            // A missing file reads the same as a missing key: an empty string.
            if (!File.Exists(FileName))
                return "";
            string cur = null;
            foreach (string raw in File.ReadAllLines(FileName))
            {
                string line = raw.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Only a line that is wholly a bracketed name starts a section. Keys before
                    // the first header have cur null and match only a null section.
                    cur = line.Substring(1, line.Length - 2).Trim();
                    continue;
                }
                // eq > 0 skips lines with no '=' or with an empty key. The value is everything
                // after the first '=', so it may itself contain '='.
                int eq = line.IndexOf('=');
                if (eq > 0 && string.Equals(cur, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // The first match wins, so a repeated key returns its earliest value.
                    return line.Substring(eq + 1).Trim();
                }
            }
            return "";
        }
    }
}
