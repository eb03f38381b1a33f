// Stand-in for the ICSharpCode.TextEditor library (not served here): a small working editor built on a
// multiline TextBox, with only the members PLCBuilder calls. This file: the selection of a text area
// (ICSharpCode.TextEditor.Document).
namespace ICSharpCode.TextEditor.Document
{
    public class SelectionManager
    {
        readonly TextArea textArea;

        internal SelectionManager(TextArea textArea)
        {
            this.textArea = textArea;
        }

        public bool HasSomethingSelected
        {
            get { return textArea.SelectionLength > 0; }
        }

        public string SelectedText
        {
            get { return textArea.SelectedText; }
        }

        public void SetSelection(TextLocation startPosition, TextLocation endPosition)
        {
            int start = textArea.Document.PositionToOffset(startPosition);
            int end = textArea.Document.PositionToOffset(endPosition);
            if (end < start)
            {
                int t = start;
                start = end;
                end = t;
            }
            textArea.Select(start, end - start);
        }

        public void ClearSelection()
        {
            textArea.Select(textArea.SelectionStart, 0);
        }

        /// <summary>Removes the selected text as one undo step.</summary>
        public void RemoveSelectedText()
        {
            if (!HasSomethingSelected || textArea.ReadOnly)
                return;
            textArea.Document.Replace(textArea.SelectionStart, textArea.SelectionLength, "");
        }
    }
}
