using ICSharpCode.TextEditor.Document;

namespace PLCBuilder.UI.TextEditor
{
    /// <summary>
    /// Offset and length live in the AbstractSegment base; this type adds no fields of its own.
    /// </summary>
    public class TextRange : AbstractSegment
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TextRange(IDocument document, int offset, int length)
        {
        }
    }
}
