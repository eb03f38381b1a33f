/*
 * Scales a form for screen DPI using the desktop's horizontal DPI over 96: for example, 144 DPI
 * gives 1.5, and at exactly 96 nothing is scaled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 界面资源与缩放
    /// </summary>
    public static class UIRes
    {
        /// <summary>
        /// 按屏幕DPI（以96为1倍）缩放窗体及其控件
        /// </summary>
        public static void AdjustDpiSize_Form(Form form)
        {
            float factor;
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                factor = g.DpiX / 96F;
            if (factor != 1F)
                form.Scale(new SizeF(factor, factor));
        }
    }
}
