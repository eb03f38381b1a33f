/*
 * Thin wrappers over MessageBox.Show that take the caption before the text, the reverse of
 * MessageBox.Show, and return the clicked button.
 */
using System.Windows.Forms;

namespace MessageShow
{
    /// <summary>
    /// 消息框
    /// </summary>
    public static class MessageOperator
    {
        public static DialogResult ShowQuestionYesNo(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static DialogResult ShowError(string caption, string text)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
