// Stand-in for the ICSharpCode.TextEditor library (not served here): the resource service the editor's
// host asks for menu captions. It answers the edit menu keys with their Chinese captions; a key it
// does not hold comes back as the key itself.
using System.Collections.Generic;

namespace ICSharpCode.TextEditor
{
    public static class ResourceService
    {
        static readonly Dictionary<string, string> strings = new Dictionary<string, string>
        {
            { "MainWindow.WindowActm.MenuItems.EditMenu.Paste", "粘贴" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.Copy", "复制" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.Cut", "剪切" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.Find", "查找" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.SelectAll", "全选" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.Replace", "替换" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.ShowSymbol", "显示符号" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.AerolyticIndent", "自动缩进" },
            { "MainWindow.WindowActm.MenuItems.EditMenu.SetFont", "设置字体" },
        };

        public static string GetString(string name)
        {
            string value;
            return strings.TryGetValue(name, out value) ? value : name;
        }
    }
}
