/*
 * Static prompt helpers placed in the System.Windows.Forms namespace. Their overloads take a
 * prompt, a title, default text, a screen position and password masking, plus a dedicated password
 * variant.
 */
namespace System.Windows.Forms
{
	public static class InputBox
	{
        public static string Show(string Prompt)
        {
            return null;
        }

        public static string Show(string Prompt, string Title, string Default)
        {
            return null;
        }

        public static string Show(string Prompt, string Title, string Default, int xPos, int yPos, bool isPassword)
        {
            return null;
        }

        public static string ShowPasswordBox(string Prompt, string Title)
        {
            return null;
        }

		static InputBox()
		{
			fLgtuei5dlwlJ5rD1q.xvAiXa37KEJw5WNKtc.p3S5Ck2XSy();
		}
	}
}
