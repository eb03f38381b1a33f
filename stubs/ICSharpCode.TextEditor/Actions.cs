// Stand-in for the ICSharpCode.TextEditor library (not served here): a small working editor built on a
// multiline TextBox, with only the members PLCBuilder calls. This file: the edit actions
// (ICSharpCode.TextEditor.Actions).
using System;
using System.Linq;
using ICSharpCode.TextEditor.Document;

namespace ICSharpCode.TextEditor.Actions
{
    public interface IEditAction
    {
        void Execute(TextArea textArea);
    }

    public abstract class AbstractEditAction : IEditAction
    {
        public abstract void Execute(TextArea textArea);
    }

    public class SelectWholeDocument : AbstractEditAction
    {
        public override void Execute(TextArea textArea)
        {
            textArea.SelectAll();
        }
    }

    /// <summary>Removes the bookmarks the predicate accepts.</summary>
    public class ClearAllBookmarks : AbstractEditAction
    {
        readonly Predicate<Bookmark> predicate;

        public ClearAllBookmarks(Predicate<Bookmark> predicate)
        {
            this.predicate = predicate;
        }

        public override void Execute(TextArea textArea)
        {
            ((DefaultDocument)textArea.Document).Bookmarks.RemoveAll(predicate);
        }
    }

    /// <summary>Moves the caret to the first accepted bookmark below the caret line, wrapping to the top.</summary>
    public class GotoNextBookmark : AbstractEditAction
    {
        readonly Predicate<Bookmark> predicate;

        public GotoNextBookmark(Predicate<Bookmark> predicate)
        {
            this.predicate = predicate;
        }

        public override void Execute(TextArea textArea)
        {
            var marks = ((DefaultDocument)textArea.Document).Bookmarks.Where(b => predicate(b)).OrderBy(b => b.LineNumber).ToList();
            if (marks.Count == 0)
                return;
            int line = textArea.Caret.Line;
            Bookmark next = marks.FirstOrDefault(b => b.LineNumber > line) ?? marks[0];
            textArea.Caret.Position = next.Location;
            textArea.ScrollToCaret();
        }
    }
}
