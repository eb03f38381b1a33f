// Stand-in for the ICSharpCode.TextEditor library (not served here): a small working editor built on a
// multiline TextBox, with only the members PLCBuilder calls. This file: the undo history
// (ICSharpCode.TextEditor.Undo). Each step keeps the text and caret as they were before it; typing runs
// together into one step until a line break is typed.
using System.Collections.Generic;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor.Undo
{
    public class UndoStack
    {
        struct State
        {
            public string Text;
            public int Caret;
        }

        readonly DefaultDocument document;
        readonly Stack<State> undoStack = new Stack<State>();
        readonly Stack<State> redoStack = new Stack<State>();
        bool groupOpen;
        bool endGroupAfterChange;

        internal UndoStack(DefaultDocument document)
        {
            this.document = document;
        }

        public bool CanUndo
        {
            get { return undoStack.Count > 0; }
        }

        public bool CanRedo
        {
            get { return redoStack.Count > 0; }
        }

        public void Undo()
        {
            if (!CanUndo)
                return;
            groupOpen = false;
            redoStack.Push(new State { Text = document.LastText, Caret = document.CaretOffset });
            State s = undoStack.Pop();
            document.Restore(s.Text, s.Caret);
        }

        public void Redo()
        {
            if (!CanRedo)
                return;
            groupOpen = false;
            undoStack.Push(new State { Text = document.LastText, Caret = document.CaretOffset });
            State s = redoStack.Pop();
            document.Restore(s.Text, s.Caret);
        }

        public void ClearAll()
        {
            undoStack.Clear();
            redoStack.Clear();
            groupOpen = false;
            endGroupAfterChange = false;
        }

        /// <summary>Called before a change is applied, with the state the change starts from.</summary>
        internal void Record(string textBefore, int caretBefore)
        {
            if (!groupOpen)
            {
                undoStack.Push(new State { Text = textBefore, Caret = caretBefore });
                groupOpen = true;
            }
            redoStack.Clear();
            if (endGroupAfterChange)
            {
                groupOpen = false;
                endGroupAfterChange = false;
            }
        }

        /// <summary>The next change starts a step of its own.</summary>
        internal void EndGroup()
        {
            groupOpen = false;
        }

        /// <summary>The coming change (a typed line break) still joins the open step and closes it.</summary>
        internal void EndGroupAfterChange()
        {
            endGroupAfterChange = true;
        }
    }
}
