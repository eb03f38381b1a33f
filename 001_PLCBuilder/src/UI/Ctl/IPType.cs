/*
 * Declares five byte-sized values, A through E, numbered 0 to 4.
 */
namespace PLCBuilder.UI.Ctl
{
    public enum IPType : byte { A, B, C, D, E }
}
