/*
 * A span in an ICSharpCode text editor document, given by its start offset and length.
 */
using ICSharpCode.TextEditor.Document;

namespace PLCBuilder.UI.TextEditor
{
    public class TextRange : AbstractSegment
    {
        public TextRange(IDocument document, int offset, int length)
        {
            this.Offset = offset;
            this.Length = length;
        }
    }
}
