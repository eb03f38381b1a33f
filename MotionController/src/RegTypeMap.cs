/*
 * Classifies RegType values and builds register names from them. Numeral lists the non-numeric
 * types and treats every other type as numeric. Prefix reduces the range members of a family to
 * the family name. MakeRegName puts that prefix in front of an address string.
 */
namespace MotionController
{
    /// <summary>
    /// 寄存器类型的名称与分类
    /// </summary>
    public static class RegTypeMap
    {
        /// <summary>
        /// 是否为数值（字/双字）寄存器；位元件、字符串和站号不是。
        /// </summary>
        public static bool Numeral(RegType reg)
        {
            // Anything not listed counts as numeric, including T, C, D and every Word, DWord and
            // Variable range member. A new RegType member is therefore numeric unless it is added
            // here.
            switch (reg)
            {
                case RegType.None:
                case RegType.X:
                case RegType.Y:
                case RegType.M:
                case RegType.SM:
                case RegType.B:
                case RegType.Flag:
                case RegType.InputPin:
                case RegType.OutputPin:
                case RegType.DIPin:
                case RegType.DOPin:
                case RegType.LogicIn:
                case RegType.LogicOut:
                case RegType.OutputIO:
                case RegType.InputStart:
                case RegType.OutputStart:
                case RegType.InputAxis:
                case RegType.OutputAxis:
                case RegType.InputIntervalPos:
                case RegType.OutputIntervalPos:
                case RegType.String:
                case RegType.StationNo:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 寄存器名称前缀：元件名；Word0..Word3999 等成段的类型去掉段号，如 Word、DWord、VariableW、VariableD。
        /// </summary>
        public static string Prefix(RegType reg)
        {
            // These checks rely on each family being declared in one run from first to last
            // member, so Word3999 gives "Word". A member outside the four ranges uses its enum
            // name.
            if (reg >= RegType.Word0 && reg <= RegType.Word3999)
                return "Word";
            if (reg >= RegType.DWord0 && reg <= RegType.DWord1999)
                return "DWord";
            if (reg >= RegType.VariableW && reg <= RegType.VariableW511)
                return "VariableW";
            if (reg >= RegType.VariableD && reg <= RegType.VariableD255)
                return "VariableD";
            // None gives an empty prefix, so MakeRegName leaves the address text unchanged.
            if (reg == RegType.None)
                return string.Empty;
            return reg.ToString();
        }

        /// <summary>
        /// 把地址文本改写为寄存器名称，例如 (X, "12") 得 "X12"。
        /// </summary>
        public static void MakeRegName(RegType reg, ref string s)
        {
            // s is replaced by the full name: (DWord0, "5") turns "5" into "DWord5".
            s = Prefix(reg) + s;
        }
    }
}
