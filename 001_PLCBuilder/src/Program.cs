/*
 * Starts the WinForms application: it sets rendering defaults, runs an external initializer,
 * switches the UI culture when a language check passes, and then runs the main form singleton's
 * message loop.
 */
using System;
using System.Windows.Forms;

namespace PLCBuilder
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
		private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, or WinForms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);

            F6SW3qPyY7MJtL5FcJ.iogIwyVIoZ6K0UVmEQ.W6tRu7Hz6DQrb();
            if (PLCBuilder.Doc.BuildHelper.IsLanguage(fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.DnU599nStT(182))) 
            {
                PLCBuilder.Doc.ResourceCulture.Instance.SetCurrentCulture(fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.DnU599nStT(200));
            }
            Application.Run(PLCBuilder.UI.MainForm.Instance);
        }

        static Program()
        {
            fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
        }
    }
}
