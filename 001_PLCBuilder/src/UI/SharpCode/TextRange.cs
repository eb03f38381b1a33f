using ICSharpCode.TextEditor.Document;

namespace PLCBuilder.UI.SharpCode
{
    /// <summary>
    /// Offset and Length are character positions from the start of the document.
    /// </summary>
    public class TextRange : AbstractSegment
    {
        public TextRange(IDocument document, int offset, int length)
        {
            this.Offset = offset;
            this.Length = length;
        }
    }
}
