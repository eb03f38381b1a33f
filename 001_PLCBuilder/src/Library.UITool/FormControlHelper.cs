/*
 * One entry point that forwards each form to UIRes.AdjustDpiSize_Form, so all forms share one
 * scaling routine.
 */
using System.Windows.Forms;

namespace Library.UITool
{
    /// <summary>
    /// 窗体控件的公共设置
    /// </summary>
    public static class FormControlHelper
    {
        /// <summary>
        /// 在InitializeComponent之后调用：按屏幕DPI缩放窗体的控件
        /// </summary>
        public static void ConfigFormControl(Form form)
        {
            PLCBuilder.UI.UIRes.AdjustDpiSize_Form(form);
        }
    }
}
