// Stand-in for the ICSharpCode.TextEditor library (not served here): a small working editor built on a
// multiline TextBox, with only the members PLCBuilder calls. This file: the control, its text area,
// caret and selection (ICSharpCode.TextEditor). No syntax colouring, folding or whitespace markers are
// drawn: the display switches are kept as settings only.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor
{
    /// <summary>A position in the document: line and column, both counted from 0.</summary>
    public struct TextLocation
    {
        public TextLocation(int column, int line)
        {
            Column = column;
            Line = line;
        }

        public int Column;
        public int Line;

        public override string ToString()
        {
            return "(Line " + Line + ", Col " + Column + ")";
        }
    }

    public class TextEditorControl : UserControl
    {
        readonly TextAreaControl textAreaControl;
        readonly DefaultDocument document;
        ITextEditorProperties textEditorProperties = new DefaultTextEditorProperties();

        public TextEditorControl()
        {
            textAreaControl = new TextAreaControl(this);
            textAreaControl.Dock = DockStyle.Fill;
            document = new DefaultDocument(textAreaControl.TextArea);
            document.DocumentChanged += (sender, e) => OnTextChanged(EventArgs.Empty);
            Controls.Add(textAreaControl);
            Encoding = Encoding.UTF8;
            Font = new Font(FontFamily.GenericMonospace, 10f);
        }

        public IDocument Document
        {
            get { return document; }
        }

        public TextAreaControl ActiveTextAreaControl
        {
            get { return textAreaControl; }
        }

        public ITextEditorProperties TextEditorProperties
        {
            get { return textEditorProperties; }
            set { textEditorProperties = value; }
        }

        /// <summary>The whole text; setting it clears the undo history and raises TextChanged.</summary>
        public override string Text
        {
            get { return document.TextContent; }
            set { document.TextContent = value; }
        }

        /// <summary>Used by LoadFile and SaveFile.</summary>
        public Encoding Encoding { get; set; }

        public string FileName { get; set; }

        public bool IsReadOnly
        {
            get { return textAreaControl.TextArea.ReadOnly; }
            set { textAreaControl.TextArea.ReadOnly = value; }
        }

        public bool ShowInvalidLines { get; set; }
        public bool ShowEOLMarkers { get; set; }
        public bool ShowSpaces { get; set; }
        public bool ShowTabs { get; set; }
        public bool ShowVRuler { get; set; }

        public bool ShowMatchingBracket
        {
            get { return textEditorProperties.ShowMatchingBracket; }
            set { textEditorProperties.ShowMatchingBracket = value; }
        }

        /// <summary>Picks a highlighting by name; this stand-in draws plain text for every name.</summary>
        public void SetHighlighting(string name)
        {
        }

        public void LoadFile(string fileName)
        {
            Text = File.ReadAllText(fileName, Encoding ?? Encoding.UTF8);
            FileName = fileName;
        }

        public void SaveFile(string fileName)
        {
            File.WriteAllText(fileName, Text, Encoding ?? Encoding.UTF8);
            FileName = fileName;
        }

        public void Undo()
        {
            if (IsReadOnly)
                return;
            document.UndoStack.Undo();
        }

        public void Redo()
        {
            if (IsReadOnly)
                return;
            document.UndoStack.Redo();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            textAreaControl.TextArea.BackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            textAreaControl.TextArea.Focus();
        }
    }

    public class TextAreaControl : Panel
    {
        readonly TextArea textArea;

        internal TextAreaControl(TextEditorControl motherTextEditorControl)
        {
            textArea = new TextArea(motherTextEditorControl);
            textArea.Dock = DockStyle.Fill;
            Controls.Add(textArea);
        }

        public TextArea TextArea
        {
            get { return textArea; }
        }

        public SelectionManager SelectionManager
        {
            get { return textArea.SelectionManager; }
        }

        public Caret Caret
        {
            get { return textArea.Caret; }
        }

        public void ScrollToCaret()
        {
            textArea.ScrollToCaret();
        }
    }

    /// <summary>The text box the user types in.</summary>
    public class TextArea : TextBox
    {
        readonly TextEditorControl motherTextEditorControl;
        readonly Caret caret;
        readonly SelectionManager selectionManager;

        internal TextArea(TextEditorControl motherTextEditorControl)
        {
            this.motherTextEditorControl = motherTextEditorControl;
            Multiline = true;
            AcceptsReturn = true;
            AcceptsTab = true;
            WordWrap = false;
            HideSelection = false;
            ScrollBars = ScrollBars.Both;
            caret = new Caret(this);
            selectionManager = new SelectionManager(this);
        }

        public IDocument Document
        {
            get { return motherTextEditorControl.Document; }
        }

        public TextEditorControl MotherTextEditorControl
        {
            get { return motherTextEditorControl; }
        }

        public Caret Caret
        {
            get { return caret; }
        }

        public SelectionManager SelectionManager
        {
            get { return selectionManager; }
        }

        /// <summary>Inserts at the caret, in place of the selection if there is one; one undo step.</summary>
        public void InsertString(string str)
        {
            if (ReadOnly)
                return;
            Document.UndoStack.EndGroup();
            SelectedText = str ?? "";
            Document.UndoStack.EndGroup();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A typed line break closes the running undo step after it.
            if (e.KeyChar == '\r' || e.KeyChar == '\n')
                Document.UndoStack.EndGroupAfterChange();
            base.OnKeyPress(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only undo, redo and select-all are bound here, plus closing the undo group before a
            // paste or cut. Every other key falls through to the TextBox's own handling, whereas
            // the library's TextArea sends keys through its own table of edit actions.
            switch (keyData)
            {
                case Keys.Control | Keys.Z:
                    motherTextEditorControl.Undo();
                    return true;
                case Keys.Control | Keys.Y:
                    motherTextEditorControl.Redo();
                    return true;
                case Keys.Control | Keys.A:
                    SelectAll();
                    return true;
                case Keys.Control | Keys.V:
                case Keys.Control | Keys.X:
                case Keys.Shift | Keys.Insert:
                    Document.UndoStack.EndGroup();
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }

    public class Caret
    {
        readonly TextArea textArea;

        internal Caret(TextArea textArea)
        {
            this.textArea = textArea;
        }

        public int Offset
        {
            get { return textArea.SelectionStart; }
        }

        public TextLocation Position
        {
            get { return textArea.Document.OffsetToPosition(textArea.SelectionStart); }
            set { textArea.Select(textArea.Document.PositionToOffset(value), 0); }
        }

        public int Line
        {
            get { return Position.Line; }
        }

        /// <summary>Setting it moves the caret within its line (to the line end at most).</summary>
        public int Column
        {
            get { return Position.Column; }
            set { Position = new TextLocation(value, Line); }
        }
    }
}
