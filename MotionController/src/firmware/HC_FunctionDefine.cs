using System.Collections.Generic;

namespace MotionController.firmware
{
    /// <summary>
    /// 固件的HC功能表：指令ID -> 帮助提示。
    /// The table is filled from the controller firmware's function list, which is not part of
    /// this program, so it starts empty.
    /// </summary>
    public static class HC_FunctionDefine
    {
        public static readonly Dictionary<string, string> _HCFunction = new Dictionary<string, string>();

        /// <summary>
        /// 指令的帮助提示；不在表中的指令为空文本。
        /// </summary>
        public static string GetHelpTip(string insID)
        {
            string tip;
            if (insID != null && _HCFunction.TryGetValue(insID, out tip))
                return tip;
            return string.Empty;
        }
    }
}
