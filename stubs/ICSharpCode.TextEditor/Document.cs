// Stand-in for the ICSharpCode.TextEditor library (not served here): a small working editor built on a
// multiline TextBox, with only the members PLCBuilder calls. This file: the document side
// (ICSharpCode.TextEditor.Document). The text lives in the TextBox; the document reads and changes it,
// keeps the undo stack and tells listeners of every change.
using System;
using System.Collections.Generic;
using ICSharpCode.TextEditor.Undo;

namespace ICSharpCode.TextEditor.Document
{
    public delegate void DocumentEventHandler(object sender, DocumentEventArgs e);

    public class DocumentEventArgs : EventArgs
    {
        public DocumentEventArgs(IDocument document)
        {
            Document = document;
        }

        public IDocument Document { get; private set; }
    }

    public interface IDocument
    {
        string TextContent { get; set; }
        UndoStack UndoStack { get; }
        TextLocation OffsetToPosition(int offset);
        int PositionToOffset(TextLocation p);
        void Replace(int offset, int length, string text);
        event DocumentEventHandler DocumentChanged;
    }

    public interface ITextEditorProperties
    {
        bool ShowMatchingBracket { get; set; }
        bool MouseWheelScrollDown { get; set; }
        bool EnableFolding { get; set; }
    }

    public class DefaultTextEditorProperties : ITextEditorProperties
    {
        public bool ShowMatchingBracket { get; set; }
        public bool MouseWheelScrollDown { get; set; } = true;
        public bool EnableFolding { get; set; } = true;
    }

    /// <summary>A piece of the document given by its start offset and length.</summary>
    public abstract class AbstractSegment
    {
        protected int offset = -1;
        protected int length = -1;

        public virtual int Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        public virtual int Length
        {
            get { return length; }
            set { length = value; }
        }

        public override string ToString()
        {
            return "[" + GetType().Name + ": Offset = " + Offset + ", Length = " + Length + "]";
        }
    }

    public class Bookmark
    {
        public Bookmark(IDocument document, TextLocation location)
        {
            Document = document;
            Location = location;
        }

        public IDocument Document { get; private set; }
        public TextLocation Location { get; set; }
        public int LineNumber { get { return Location.Line; } }
    }

    /// <summary>
    /// The document of one editor. Offsets count the characters of TextContent as the TextBox holds
    /// them (a line break may be "\n" or "\r\n").
    /// </summary>
    public class DefaultDocument : IDocument
    {
        readonly TextArea textArea;
        readonly UndoStack undoStack;
        string lastText = "";
        int lastCaret;
        bool applying;
        internal readonly List<Bookmark> Bookmarks = new List<Bookmark>();

        internal DefaultDocument(TextArea textArea)
        {
            this.textArea = textArea;
            undoStack = new UndoStack(this);
            textArea.TextChanged += OnTextAreaChanged;
        }

        public event DocumentEventHandler DocumentChanged;

        public UndoStack UndoStack
        {
            get { return undoStack; }
        }

        /// <summary>Setting the whole text starts a new history: the undo stack is cleared.</summary>
        public string TextContent
        {
            get { return textArea.Text; }
            set
            {
                SetTextSilently(value ?? "", 0);
                undoStack.ClearAll();
                OnDocumentChanged();
            }
        }

        public TextLocation OffsetToPosition(int offset)
        {
            string text = TextContent;
            offset = Math.Max(0, Math.Min(offset, text.Length));
            int line = 0, lineStart = 0;
            for (int i = 0; i < offset; i++)
            {
                if (text[i] == '\n')
                {
                    line++;
                    lineStart = i + 1;
                }
            }
            return new TextLocation(offset - lineStart, line);
        }

        public int PositionToOffset(TextLocation p)
        {
            string text = TextContent;
            int lineStart = 0;
            for (int line = 0; line < p.Line; line++)
            {
                int nl = text.IndexOf('\n', lineStart);
                if (nl < 0)
                    return text.Length;
                lineStart = nl + 1;
            }
            int lineEnd = text.IndexOf('\n', lineStart);
            if (lineEnd < 0)
                lineEnd = text.Length;
            else if (lineEnd > lineStart && text[lineEnd - 1] == '\r')
                lineEnd--;
            return Math.Min(lineStart + Math.Max(0, p.Column), lineEnd);
        }

        /// <summary>Replaces a piece of the text as one undo step.</summary>
        public void Replace(int offset, int length, string text)
        {
            undoStack.EndGroup();
            textArea.Select(offset, length);
            textArea.SelectedText = text ?? "";
            undoStack.EndGroup();
        }

        internal int CaretOffset
        {
            get { return textArea.SelectionStart; }
        }

        /// <summary>Puts text and caret back to a state from the undo stack.</summary>
        internal void Restore(string text, int caret)
        {
            SetTextSilently(text, caret);
            OnDocumentChanged();
        }

        internal string LastText
        {
            get { return lastText; }
        }

        internal int LastCaret
        {
            get { return lastCaret; }
        }

        void SetTextSilently(string text, int caret)
        {
            applying = true;
            try
            {
                textArea.Text = text;
                textArea.Select(Math.Min(caret, text.Length), 0);
            }
            finally
            {
                applying = false;
            }
            lastText = textArea.Text;
            lastCaret = textArea.SelectionStart;
        }

        void OnTextAreaChanged(object sender, EventArgs e)
        {
            if (applying)
                return;
            // Every edit made in the text box (typing, paste, cut, Replace) is recorded before it
            // is reported, with the state it started from.
            undoStack.Record(lastText, lastCaret);
            lastText = textArea.Text;
            lastCaret = textArea.SelectionStart;
            OnDocumentChanged();
        }

        void OnDocumentChanged()
        {
            if (DocumentChanged != null)
                DocumentChanged(this, new DocumentEventArgs(this));
        }
    }
}
