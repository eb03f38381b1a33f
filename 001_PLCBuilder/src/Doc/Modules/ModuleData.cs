/*
 * Declares module identifier codes, range codes and TC_ type codes as fixed numbers, plus an empty
 * Chanel class. ModuleID codes 0x80 and up have the high bit set, and codes 0x01 to 0x03 do not.
 */
namespace PLCBuilder.Doc.Modules
{
    public enum DigitalRange
    {
        N10V_P10V = 0,
        N5V_P5V = 1,
        P0_20ma = 2,
        P4_20ma = 3,
    }

    public enum ModuleID
    {
        E_8X8Y = 0x01,
        E_16Y = 0x02,
        E_16X = 0x03,
        E_4AD = 0x80,
        E_4DA = 0x81,
        E_4TC = 0x82,
    }

    public enum TCType {
        TC_K =  0,
        TC_J =  1,
        TC_T =  2,
        TC_E =  3,
        TC_N =  4,
        TC_B =  5,
        TC_R =  6,
        TC_S =  7,
    }
}

namespace PLCBuilder.Doc.Modules
{
    /// <summary>
    /// 模块的一个通道
    /// </summary>
    public class Chanel
    {
    }
}
