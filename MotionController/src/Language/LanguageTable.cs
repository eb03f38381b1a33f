/*
 * Holds translated interface texts by key and looks them up without throwing.
 */
using System.Collections.Generic;

namespace MotionController.Language
{
    /// <summary>
    /// 界面文本翻译表：键 -> 当前语言文本。
    /// </summary>
    public class LanguageTable
    {
        private readonly Dictionary<string, string> texts = new Dictionary<string, string>();

        /// <summary>
        /// 取键对应的文本；没有时返回 null。
        /// </summary>
        public string Find(string key)
        {
            string s;
            // A null key and an unknown key both give null, which lets callers fall back with ??.
            if (key != null && texts.TryGetValue(key, out s))
                return s;
            return null;
        }
    }
}
