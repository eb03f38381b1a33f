/*
 * Lists the tracker parts a press can land on, and splits a 32-bit message parameter into its
 * signed 16-bit halves.
 */
namespace MouseOpeTool.PelroLin.TrackerTool
{
    public abstract partial class Tracker
    {
        /// <summary>
        /// 跟踪焦点（鼠标按下时所在的部位）
        /// </summary>
        public enum Focus
        {
            /// <summary>
            /// Members are numbered from 0 upward in declaration order.
            /// </summary>
            eFocusCenter,
            eFocusOutside,
            eFocusTop,
            eFocusBottom,
            eFocusLeft,
            eFocusRight,
            eFocusContent,
            eFocusTopLeft,
            eFocusTopRight,
            eFocusBottomLeft,
            eFocusBottomRight,
            eFocusMove,
            eFocusMoveTop,
            eFocusMoveBottom,
            eFocusMoveLeft,
            eFocusMoveRight,
            eFocusCorner
        }

        /// <summary>
        /// 消息参数的低位字（有符号）
        /// </summary>
        public static int LoWords(int lParam)
        {
            // The short cast sign-extends, so 0xFFFF reads as -1 rather than 65535.
            return (short)(lParam & 0xFFFF);
        }

        /// <summary>
        /// 消息参数的高位字（有符号）
        /// </summary>
        public static int HiWords(int lParam)
        {
            // The mask drops the sign bits the shift brings in: for 0xFFFE0010 this gives -2, and
            // LoWords gives 16.
            return (short)((lParam >> 16) & 0xFFFF);
        }
    }
}
