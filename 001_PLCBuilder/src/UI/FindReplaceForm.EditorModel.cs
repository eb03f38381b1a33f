// The structured-text editor model FindReplaceForm was written against (a CodeBoxForm with rule and
// run nodes, from another version). This program has no such editor, so the form has no place here:
// these are only the members the form calls, kept inside the form so that they do not hide the
// PLCBuilder.Doc enums of the same names (FindPosition, FindDocument, FindDirector, MatchRegular).
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace PLCBuilder.Doc
{
    /// <summary>
    /// Handed to the MatchRegular constructors together with the regular-expression and whole-word
    /// flags.
    /// </summary>
    public enum CaseSensitiveState
    {
        Match, //区分大小写
        Skip, //不区分大小写
    }

    /// <summary>
    /// MatchRegular starts at Right and switches to Error only when the pattern text fails to
    /// parse.
    /// </summary>
    public enum RegularState
    {
        Right, //正确
        Error, //格式错误
    }
}

namespace PLCBuilder.UI
{
    public partial class FindReplaceForm
    {
        /// <summary>
        /// 1: replace mode, else find mode.
        /// </summary>
        public int ModeMatch { get; set; }

        /// <summary>
        /// Reads the whole-word check box each time, so it always reflects the box's current state.
        /// </summary>
        bool FindWordOption
        {
            get { return ckWholeWord.Checked; }
        }

        /// <summary>
        /// The matcher gets the run by reference and may swap it, and the search stores back
        /// whatever node it leaves there.
        /// </summary>
        public delegate bool RuleNodeMatcher(ref RuleNode child);
        /// <summary>
        /// FindDocument.MoveNext and MovePrevious fit this signature, so either can be passed in to
        /// choose the stepping direction.
        /// </summary>
        public delegate bool FindDirector(ref FindPosition fp, FindDocument doc);
        public delegate bool MatchedStringChecker(ref string view, string matchValue);

        /// <summary>
        /// Calls match on each run from fp on, stepping with director, until one answers true.
        /// </summary>
        bool FindDividRunNodesMatcherInCurrentPos(ref FindPosition fp, FindDirector director, ref FindDocument startDoc, MatchRegular mregu, RuleNodeMatcher match, bool toEnd)
        {
            // Each pass tests the run at fp and then steps; with toEnd false only that one run is
            // tried. A null run is stepped over without calling match, so an empty document goes
            // straight to the director.
            for (; ; )
            {
                RuleNode child = fp.rule;
                if (child != null && match(ref child))
                {
                    // Written back because match may have replaced the node through its ref
                    // parameter; fp.pos is left untouched on success.
                    fp.rule = child;
                    return true;
                }
                // The director moves fp in place; once it reports no further run, the search fails
                // with fp still on the last run tried.
                if (!toEnd || !director(ref fp, startDoc))
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// pos goes back to 0 each time a director moves to another run.
        /// </summary>
        public struct FindPosition
        {
            public int pos;
            public RuleNode rule;
        }

        public class RuleNode
        {
        }

        public class RunNode : RuleNode
        {
            public TextNode TextNode;
        }

        public class DividerNode : RunNode
        {
        }

        public class TextNode
        {
            public string Value;

            public bool IterMatching(bool isFind, DividRunNodesMatcher matcher)
            {
                // A null Value is matched as empty text; the checker edits a local copy, so
                // changes it makes to view never reach Value.
                string view = Value ?? string.Empty;
                return matcher.Checker(ref view, matcher.MatchString);
            }
        }

        public class DividRunNodesMatcher
        {
            public readonly MatchedStringChecker Checker;
            public readonly string MatchString;

            public DividRunNodesMatcher(MatchedStringChecker checker, string matchString)
            {
                Checker = checker;
                MatchString = matchString;
            }
        }

        /// <summary>
        /// A document is its runs in order; the director steps fp through them.
        /// </summary>
        public class FindDocument
        {
            /// <summary>
            /// Run order is the search order that MoveNext and MovePrevious step through.
            /// </summary>
            public List<RuleNode> Runs = new List<RuleNode>();

            public int RunCount
            {
                get { return Runs.Count; }
            }

            public bool MoveNext(ref FindPosition fp, FindDocument doc)
            {
                // IndexOf gives -1 when fp.rule is not in the list, making i zero, so an unknown
                // position fails like the last run does. With three runs and fp on the second, i
                // is 2 and fp moves to the third.
                int i = doc.Runs.IndexOf(fp.rule) + 1;
                if (i <= 0 || i >= doc.Runs.Count)
                    return false;
                fp.rule = doc.Runs[i];
                fp.pos = 0;
                return true;
            }

            public bool MovePrevious(ref FindPosition fp, FindDocument doc)
            {
                // From the first run i is -1, and from an unknown run it is -2; both stop the
                // move.
                int i = doc.Runs.IndexOf(fp.rule) - 1;
                if (i < 0)
                    return false;
                fp.rule = doc.Runs[i];
                fp.pos = 0;
                return true;
            }

            /// <summary>
            /// With first false the start is the last run, where MovePrevious has the whole list
            /// ahead. With no runs, fp keeps a null rule and pos 0.
            /// </summary>
            public void AnalyzeFocusFirstRun(out FindPosition fp, bool first)
            {
                fp = new FindPosition();
                if (Runs.Count > 0)
                    fp.rule = first ? Runs[0] : Runs[Runs.Count - 1];
            }
        }

        public class SelectionColoring : FindDocument
        {
        }

        public class SingleRungCanvas
        {
            public SelectionColoring SelectionRange;

            /// <summary>
            /// True only for a SelectionColoring holding at least one run; a plain FindDocument
            /// never counts, whatever its run count.
            /// </summary>
            public static bool IsSelectedState(FindDocument doc)
            {
                return doc is SelectionColoring && doc.RunCount > 0;
            }
        }

        public enum InputFieldState
        {
            None,
            Input,
        }

        public class InputCaret
        {
            public int Position;
        }

        public class InputField
        {
            public InputFieldState State;
            public RuleNode Container;
            public FindDocument Focus;
            public InputCaret Caret = new InputCaret();
        }

        public class CodeBoxForm
        {
            public InputField CurrentInputField = new InputField();
            public FindDocument CurrentDocument = new FindDocument();
            public SingleRungCanvas SingleRungCanvas1 = new SingleRungCanvas();
        }

        /// <summary>
        /// The search options; State is Error when the text is used as a regular expression and
        /// does not parse.
        /// </summary>
        public class MatchRegular
        {
            public PLCBuilder.Doc.RegularState State;

            public MatchRegular(string match, bool useRegex, bool wholeWord, PLCBuilder.Doc.CaseSensitiveState caseState)
            {
                // Plain text is never checked; only a pattern that the Regex constructor rejects
                // with ArgumentException sets Error.
                State = PLCBuilder.Doc.RegularState.Right;
                if (useRegex)
                {
                    try
                    {
                        // The object is built only to test the pattern and is then dropped.
                        new Regex(match);
                    }
                    catch (ArgumentException)
                    {
                        State = PLCBuilder.Doc.RegularState.Error;
                    }
                }
            }
        }

        public class FindMode : MatchRegular
        {
            public FindMode(string match, bool useRegex, bool wholeWord, PLCBuilder.Doc.CaseSensitiveState caseState)
                : base(match, useRegex, wholeWord, caseState)
            {
            }
        }

        public class ReplaceMode : MatchRegular
        {
            public ReplaceMode(string match, bool useRegex, bool wholeWord, PLCBuilder.Doc.CaseSensitiveState caseState)
                : base(match, useRegex, wholeWord, caseState)
            {
            }
        }

        /// <summary>
        /// Matches a name in a text; Value is the text matched.
        /// </summary>
        public class NameMatchingRex
        {
            Regex rex;

            public string Value;

            public NameMatchingRex(string matchValue, bool useRegex)
                : this(matchValue, useRegex, false, RegexOptions.None)
            {
            }

            protected NameMatchingRex(string matchValue, bool useRegex, bool wholeWord, RegexOptions options)
            {
                // Without useRegex the text is escaped, so "a.b" finds only a literal dot.
                string pattern = useRegex ? matchValue : Regex.Escape(matchValue);
                // The whole-word form puts the pattern in a group between word boundaries, so
                // "Motor" matches in "Motor 1" but not in "Motor1". An invalid pattern with
                // useRegex makes this constructor throw.
                rex = new Regex(wholeWord ? @"\b(?:" + pattern + @")\b" : pattern, options);
            }

            public bool MatchingTo(string view)
            {
                // A null view is searched as empty and only the first match is taken; on failure
                // Value keeps what the last successful call stored.
                Match m = rex.Match(view ?? string.Empty);
                if (m.Success)
                    Value = m.Value;
                return m.Success;
            }
        }

        /// <summary>
        /// These subclasses differ only in the whole-word flag and the IgnoreCase option they pass
        /// to the protected constructor.
        /// </summary>
        public class NameMatchingIgnoreCaseRegex : NameMatchingRex
        {
            public NameMatchingIgnoreCaseRegex(string matchValue, bool useRegex)
                : base(matchValue, useRegex, false, RegexOptions.IgnoreCase)
            {
            }
        }

        public class NameMatchingWholeWordRegex : NameMatchingRex
        {
            public NameMatchingWholeWordRegex(string matchValue, bool useRegex)
                : base(matchValue, useRegex, true, RegexOptions.None)
            {
            }
        }

        public class NameMatchingWholeWordIgnoreCaseRegex : NameMatchingRex
        {
            public NameMatchingWholeWordIgnoreCaseRegex(string matchValue, bool useRegex)
                : base(matchValue, useRegex, true, RegexOptions.IgnoreCase)
            {
            }
        }
    }
}
