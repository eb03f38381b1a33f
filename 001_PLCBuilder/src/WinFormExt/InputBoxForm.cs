/*
 * A dialog form with a prompt label, OK and Cancel buttons, and an input text box that is public
 * so the caller can read the entered text.
 */
using System.Windows.Forms;

namespace WinFormExt
{
	internal class InputBoxForm : Form
	{
		private Label labelPrompt;
		public TextBox textBoxInput;
		private Button buttonOK;
		private Button buttonCancel;

        public InputBoxForm(string prompt, string title)
        {
        }

        public InputBoxForm(string prompt, string title,
            int xPos, int yPos)
        {
        }

        private void InitializeComponent()
        {
        }
		
		static InputBoxForm()
		{
			fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
		}
	}
}
