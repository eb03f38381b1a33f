/*
 * Shares one LanguageSupport whose table answers translation lookups and falls back to the default
 * text passed in by the caller.
 */
using MotionController.Language;

namespace MotionController
{
    /// <summary>
    /// 多语言支持：按键取当前语言的文本，没有译文时用调用处给出的默认（中文）文本。
    /// </summary>
    public class LanguageSupport
    {
        private static LanguageSupport instance;
        private readonly LanguageTable table = new LanguageTable();

        public static LanguageSupport Instance
        {
            get
            {
                // Created on first access and reused afterwards, so every caller goes through the
                // same table.
                instance = instance ?? new LanguageSupport();
                return instance;
            }
        }

        /// <summary>
        /// 当前语言的译文表
        /// </summary>
        public LanguageTable Table
        {
            get { return table; }
        }

        public string GetTran(string key, string defaultText)
        {
            // An empty-string translation is returned as it is; only a missing one (null) falls
            // back to defaultText.
            return table.Find(key) ?? defaultText;
        }
    }
}
