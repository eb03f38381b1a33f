/*
 * A find-and-replace dialog searches the text runs of the current structured-text editor. Each
 * button first calls GetFindOption, which turns the dialog's controls and the editor's input field
 * into a start document, a start position, a step delegate (the director) and a match mode.
 * OnCurrentFocusFind, OnReplacedNext and OnReplacedFoundAll then walk the runs and test each run's
 * text with CheckMatchedString through a DividRunNodesMatcher. The search and replace strings that
 * were entered are kept as history in the two combo boxes. curInstance is recorded on Load and
 * cleared when that same window closes.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.UI
{
    public partial class FindReplaceForm : Form
    {
        /// <summary>
        /// Set only by FindReplaceForm_Load and cleared only by the closing of that same window.
        /// </summary>
        static FindReplaceForm curInstance = null;
        /// <summary>
        /// The search state is passed by ref so that a search can leave the position, direction and
        /// start document moved for the next call.
        /// </summary>
        public delegate bool FinderPositionDelegate(ref FindPosition fp, ref FindDirector director, ref FindDocument startDoc, ref MatchRegular mregu, ref string strMatch);
        public delegate bool ReplaceContentDelegate(ref FindPosition fp, ref FindDirector director, ref FindDocument startDoc, string strReplace);

        FinderPositionDelegate curFinder;
        ReplaceContentDelegate curReplacer;

        /// <summary>
        /// Only stores the pair; the searches in this class call their own methods directly.
        /// </summary>
        public void SetCurrentFinder(FinderPositionDelegate curFinder, ReplaceContentDelegate curReplacer)
        {
            this.curFinder = curFinder;
            this.curReplacer = curReplacer;
        }

        /// <summary>
        /// Returns only what Load recorded and never creates a window, so it is null while no
        /// dialog is open.
        /// </summary>
        public static FindReplaceForm Instance
        {
            get
            {
                return curInstance;
            }
        }
        /// <summary>
        /// Hooks the range handlers to each radio button that sits directly on a tab page, or one
        /// level down inside a group box on a page; radio buttons placed anywhere else get no
        /// handlers.
        /// </summary>
        private FindReplaceForm()
        {
            InitializeComponent();
            foreach (Control ctl in this.Controls)
            {
                if(ctl is TabControl)
                {
                    foreach(var tabPage in (ctl as TabControl).TabPages)
                    {
                        foreach(var pageCtl in (tabPage as TabPage).Controls)
                        {
                            if (pageCtl is GroupBox)
                            {
                                foreach (var gpCtl in (pageCtl as GroupBox).Controls)
                                {
                                    if(gpCtl is RadioButton)
                                    {
                                        (gpCtl as RadioButton).CheckedChanged += new EventHandler(radioButtonRange_CheckedChanged);
                                        (gpCtl as RadioButton).Click += new EventHandler(radioButtonRange_Click);
                                    }
                                }
                            }
                            else if (pageCtl is RadioButton)
                            {
                                (pageCtl as RadioButton).CheckedChanged += new EventHandler(radioButtonRange_CheckedChanged);
                                (pageCtl as RadioButton).Click += new EventHandler(radioButtonRange_Click);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enter adds the search text to its history, and in replace mode (ModeMatch 1) the replace
        /// text as well, then runs Find Next. Blank search text adds nothing to the history.
        /// </summary>
        void textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                if (comboBoxMatchString.Text.Trim().Length > 0)
                {
                    comboBoxMatchString.Items.Add(comboBoxMatchString.Text);
                    if (this.ModeMatch == 1)
                    {
                        comboBoxReplaceString.Items.Add(comboBoxReplaceString.Text);
                    }
                }
                // Marks the key as handled so the Enter character does not reach the control.
                e.Handled = true;
                buttonFindNext_Click(sender, new EventArgs());
            }
        }

        void radioButtonRange_Click(object sender, EventArgs e)
        {
            RadioButton radio = sender as RadioButton;
            if (!radio.Checked)
            {
                radio.Checked = true;
            }
        }

        /// <summary>
        /// Keeps each history list most-recent-first for text it already holds. For example, with
        /// items [a, b, c] and text "c", the list becomes [c, a, b] with "c" selected. New text is
        /// appended at the end, and blank text is not recorded.
        /// </summary>
        void OnUpdatedFoundString(bool isUpdateReplace)
        {
            string match = comboBoxMatchString.Text;
            if (match == null)
            {
                this.comboBoxMatchString.Text = match = string.Empty;
            }
            if (match.Trim().Length > 0)
            {
                int indexOf = this.comboBoxMatchString.Items.IndexOf(match);
                if (indexOf < 0)
                {
                    this.comboBoxMatchString.Items.Add(match);
                }
                else
                {
                    this.comboBoxMatchString.Items.RemoveAt(indexOf);
                    this.comboBoxMatchString.Items.Insert(0, match);
                    this.comboBoxMatchString.SelectedIndex = 0;
                }
            }

            // The replace history is updated only when the caller asks, which OnReplacedNext does.
            if (isUpdateReplace)
            {
                string replace = comboBoxReplaceString.Text;
                if (replace == null)
                {
                    this.comboBoxReplaceString.Text = replace = string.Empty;
                }
                if (replace.Trim().Length > 0)
                {
                    int indexOf = this.comboBoxReplaceString.Items.IndexOf(replace);
                    if (indexOf < 0)
                    {
                        this.comboBoxReplaceString.Items.Add(replace);
                    }
                    else
                    {
                        this.comboBoxReplaceString.Items.RemoveAt(indexOf);
                        this.comboBoxReplaceString.Items.Insert(0, replace);
                        this.comboBoxReplaceString.SelectedIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Tests each non-divider run that has a text node through
        /// FindDividRunNodesMatcherInCurrentPos, and returns true on the first match. The loop body
        /// returns at once, so it acts as a single test. When nothing matches, a search inside a
        /// selection stops with false; any other search steps the director once and returns whether
        /// that step succeeded.
        /// </summary>
        bool OnCurrentFocusFind(ref FindPosition fp, ref FindDirector director, ref FindDocument startDoc, ref MatchRegular mregu, ref string strMatch)
        {
            OnUpdatedFoundString(false);

            // The matcher pairs the search text with CheckMatchedString, which applies the
            // dialog's regex, case and whole-word options.
            DividRunNodesMatcher matcher = new DividRunNodesMatcher(CheckMatchedString, strMatch);

            while (FindDividRunNodesMatcherInCurrentPos(ref fp, director, ref startDoc, mregu, (ref RuleNode child) =>
            {
                RunNode run = child as RunNode;
                if (!(run is DividerNode) && run != null && run.TextNode != null)
                {
                    return run.TextNode.IterMatching(true, matcher);
                }
                return false;
            }, true))
            {
                return true;
            }
            // A selection as the start document means the search does not go past it.
            SelectionColoring sel = startDoc as SelectionColoring;
            if (sel != null) return false;

            return director(ref fp, startDoc);
        }

        /// <summary>
        /// Walks from the current position to the end, writing the replacement into every text run
        /// the director visits that matches the search text.
        /// </summary>
        bool OnReplacedFoundAll(ref FindPosition fp, ref FindDirector director, ref FindDocument startDoc, string strReplace)
        {
            // Takes the search text from the combo box, since this method has no strMatch
            // parameter.
            DividRunNodesMatcher matcher = new DividRunNodesMatcher(CheckMatchedString, comboBoxMatchString.Text);
            for (; ; )
            {
                // The run at the current position is checked before the first step, so the run the
                // caller positioned at is included.
                RuleNode child = fp.rule;
                if (child != null)
                {

                    RunNode run = child as RunNode;
                    if (!(run is DividerNode) && run != null && run.TextNode != null && run.TextNode.IterMatching(false, matcher))
                    {
                        // A start document whose RunCount is 0 gets "0" written instead of the
                        // replacement text; the same rule is used in OnReplacedNext.
                        run.TextNode.Value = (startDoc.RunCount == 0 ? "0" : strReplace);
                    }
                }
                // Ends when the director can no longer move, and always returns true whether or
                // not anything was replaced.
                if (!director(ref fp, startDoc))
                {
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the first matching run found at the current position. When there is none, it
        /// falls back to OnCurrentFocusFind, which repeats the search and steps on, so the next
        /// call starts further along.
        /// </summary>
        bool OnReplacedNext(ref FindPosition fp, ref FindDirector director, ref FindDocument startDoc, ref MatchRegular mregu, ref string strMatch, string strReplace)
        {
            // Both histories are updated here, the replace text included.
            OnUpdatedFoundString(true);

            DividRunNodesMatcher matcher = new DividRunNodesMatcher(CheckMatchedString, strMatch);
            // startDoc is a ref parameter and C# does not allow a lambda to use one, so the lambda
            // reads this local copy taken before the search.
            FindDocument doc = startDoc;

            while (FindDividRunNodesMatcherInCurrentPos(ref fp, director, ref startDoc, mregu, (ref RuleNode child) =>
            {
                RunNode run = child as RunNode;
                if (!(run is DividerNode) && run != null && run.TextNode != null)
                {
                    // The match is tested first, and only a run that matched is overwritten;
                    // the search stops there.
                    bool value = run.TextNode.IterMatching(false, matcher);
                    if (value)
                        run.TextNode.Value = (doc.RunCount == 0 ? "0" : strReplace);
                    return value;
                }
                return false;
            }, true))
            {
                return true;
            }
            return OnCurrentFocusFind(ref fp, ref director, ref startDoc, ref mregu, ref strMatch);
        }
        /// <summary>
        /// The case and whole-word options take effect only together with regex; without regex a
        /// single NameMatchingRex test is made. Stricter tests run first, and a hit writes back the
        /// matched form: the search text itself for the first test of a combined mode, otherwise
        /// the matcher's Value. With regex, case and whole word all on, the order is exact, then
        /// ignore-case, then whole-word ignore-case.
        /// </summary>
        bool CheckMatchedString(ref string view, string matchValue)
        {
            if (ckUseRegex.Checked && ckCase.Checked && ckWholeWord.Checked)
            {
                NameMatchingRex rex1 = new NameMatchingRex(matchValue, ckUseRegex.Checked);
                if (rex1.MatchingTo(view))
                {
                    view = matchValue;
                    return true;
                }
                NameMatchingIgnoreCaseRegex rex2 = new NameMatchingIgnoreCaseRegex(matchValue, ckUseRegex.Checked);
                if (rex2.MatchingTo(view))
                {
                    view = rex2.Value;
                    return true;
                }
                NameMatchingWholeWordIgnoreCaseRegex rex3 = new NameMatchingWholeWordIgnoreCaseRegex(matchValue, ckUseRegex.Checked);
                if (rex3.MatchingTo(view))
                {
                    view = rex3.Value;
                    return true;
                }
            }
            else if (ckUseRegex.Checked && ckCase.Checked)
            {
                NameMatchingRex rex1 = new NameMatchingRex(matchValue, ckUseRegex.Checked);
                if (rex1.MatchingTo(view))
                {
                    view = matchValue;
                    return true;
                }
                NameMatchingIgnoreCaseRegex rex2 = new NameMatchingIgnoreCaseRegex(matchValue, ckUseRegex.Checked);
                if (rex2.MatchingTo(view))
                {
                    view = rex2.Value;
                    return true;
                }
            }
            else if (ckUseRegex.Checked && ckWholeWord.Checked)
            {
                NameMatchingRex rex1 = new NameMatchingRex(matchValue, ckUseRegex.Checked);
                if (rex1.MatchingTo(view))
                {
                    view = matchValue;
                    return true;
                }
                NameMatchingWholeWordRegex rex3 = new NameMatchingWholeWordRegex(matchValue, ckUseRegex.Checked);
                if (rex3.MatchingTo(view))
                {
                    view = rex3.Value;
                    return true;
                }
            }
            else
            {
                NameMatchingRex rex = new NameMatchingRex(matchValue, ckUseRegex.Checked);
                if (rex.MatchingTo(view))
                {
                    view = rex.Value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs one search and, when the close option is checked, closes the dialog whether a match
        /// was found or not.
        /// </summary>
        void buttonFindSelectionFirst_Click(object sender, EventArgs e)
        {
            FindPosition fp;
            FindDocument startDoc;
            FindDirector director;
            MatchRegular mregu;
            string strMatch;
            if (GetFindOption(out fp, out startDoc, out director, out mregu, out strMatch, true))
            {
                OnCurrentFocusFind(ref fp, ref director, ref startDoc, ref mregu, ref strMatch);

                if (ckFoundCloseDlg.Checked)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Same flow as the selection search: one search, then the optional close.
        /// </summary>
        void buttonFindNext_Click(object sender, EventArgs e)
        {
            FindPosition fp;
            FindDocument startDoc;
            FindDirector director;
            MatchRegular mregu;
            string strMatch;
            if (GetFindOption(out fp, out startDoc, out director, out mregu, out strMatch, false))
            {
                OnCurrentFocusFind(ref fp, ref director, ref startDoc, ref mregu, ref strMatch);

                if (ckFoundCloseDlg.Checked)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Replaces at the current position, or searches on when that run does not match.
        /// </summary>
        void buttonReplaceFirst_Click(object sender, EventArgs e)
        {
            FindPosition fp;
            FindDocument startDoc;
            FindDirector director;
            MatchRegular mregu;
            string strMatch;
            if (GetFindOption(out fp, out startDoc, out director, out mregu, out strMatch, true))
            {
                OnReplacedNext(ref fp, ref director, ref startDoc, ref mregu, ref strMatch, comboBoxReplaceString.Text);

                if (ckFoundCloseDlg.Checked)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Same replace step as Replace Current, then the optional close.
        /// </summary>
        void buttonReplaceNext_Click(object sender, EventArgs e)
        {
            FindPosition fp;
            FindDocument startDoc;
            FindDirector director;
            MatchRegular mregu;
            string strMatch;
            if (GetFindOption(out fp, out startDoc, out director, out mregu, out strMatch, false))
            {
                OnReplacedNext(ref fp, ref director, ref startDoc, ref mregu, ref strMatch, comboBoxReplaceString.Text);

                if (ckFoundCloseDlg.Checked)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Only runs in replace mode (ModeMatch 1): the first match is replaced, then the position
        /// goes back to offset 0 and every matching run from there on is replaced.
        /// </summary>
        void buttonReplaceAll_Click(object sender, EventArgs e)
        {
            if (this.ModeMatch == 1)
            {
                FindPosition fp;
                FindDocument startDoc;
                FindDirector director;
                MatchRegular mregu;
                string strMatch;
                if (GetFindOption(out fp, out startDoc, out director, out mregu, out strMatch, true))
                {
                    OnReplacedNext(ref fp, ref director, ref startDoc, ref mregu, ref strMatch, comboBoxReplaceString.Text);

                    // Moves back to offset 0 and steps once; OnReplacedFoundAll checks fp.rule
                    // before it steps, so this step sets the first run it examines.
                    fp.pos = 0;
                    director(ref fp, startDoc);
                    OnReplacedFoundAll(ref fp, ref director, ref startDoc, comboBoxReplaceString.Text);
                    if (ckFoundCloseDlg.Checked)
                    {
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Records the instance, translates the labels for a zh-CN UI, and rearranges the layout.
        /// The direction group is taken out of the find table, and the regex box is placed at
        /// column 1, row 2. SizeChanged is then run once so the button labels fit the starting
        /// width.
        /// </summary>
        void FindReplaceForm_Load(object sender, EventArgs e)
        {
            // The find-in-block option starts unchecked every time the window loads.
            checkBoxFindINBlock.Checked = false;

            if (curInstance == null)
                curInstance = this;

            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                this.Text = "查找和替换";
                this.tabPageFind.Text = "查找";
                this.labelFind.Text = "查找内容";
                this.labelReplace.Text = "替换内容";
                this.ckUseRegex.Text = "使用正则表达式";
                this.ckCase.Text = "区分大小写";
                this.ckWholeWord.Text = "单词全匹配";
                this.groupBoxDirection.Text = "方向";
                this.rbDirUp.Text = "向上";
                this.rbDirDown.Text = "向下";
                this.groupBoxScope.Text = "范围";
                this.rbScopeFocus.Text = "当前焦点";
                this.rbScopeSelection.Text = "选择区域";
                this.rbScopeFull.Text = "整个范围";
                this.rbPositionNow.Text = "当前点开始";
                this.checkBoxFindINBlock.Text = "回路全选";
                this.buttonFindSelectionFirst.Text = "查找选择区";
                this.buttonFindNext.Text = "查找当前";
                this.buttonFindNextNext.Text = "查找下一处";
                this.buttonClose.Text = "关闭";
                this.buttonReplaceFirst.Text = "替换当前";
                this.buttonReplaceNext.Text = "替换下一处";
                this.buttonReplaceAll.Text = "全部替换";
                this.ckFoundCloseDlg.Text = "完成后关闭该窗口";
            }

            this.checkBoxFindINBlock.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.ckFoundCloseDlg.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBoxMatchString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.comboBoxReplaceString.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBoxDirection.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            tableLayoutPanelFind.Controls.Remove(groupBoxDirection);
            tableLayoutPanelFind.Controls.Add(ckUseRegex, 1, 2);
            groupBoxDirection.Padding = new Padding(3);
            groupBoxDirection.Margin = new Padding(0);

            this.FindReplaceForm_SizeChanged(sender, new EventArgs());
        }

        /// <summary>
        /// Every out value is assigned first, because C# requires that before any return. Blank
        /// search text is refused with a message. A missing editor, a missing container while the
        /// input field is in Input state, or a missing focus otherwise, fails without one. An
        /// invalid regex also fails with a message.
        /// </summary>
        bool GetFindOption(out FindPosition fp, out FindDocument startDoc, out FindDirector director, out MatchRegular mregu, out string strMatch, bool isSelectionFirst)
        {
            fp = new FindPosition();
            startDoc = null;
            director = null;
            mregu = null;
            strMatch = null;

            if (string.IsNullOrWhiteSpace(comboBoxMatchString.Text))
            {
                MessageBox.Show(System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? "没有查找内容，请先输入一个" : "None find object,please input one.");
                return false;
            }

            CodeBoxForm curEditor = MainForm.Instance.CurrentSTEditor;
            if (curEditor == null)
            {
                return false;
            }

            if(curEditor.CurrentInputField.State == InputFieldState.Input)
            {
                if(null == curEditor.CurrentInputField.Container)
                {
                    return false;
                }
            }
            else 
            {
                if(null == curEditor.CurrentInputField.Focus)
                {
                    return false;
                }
            }

            strMatch = this.comboBoxMatchString.Text;
            // From the current point: in Input state the search starts at the caret within its
            // container; otherwise AnalyzeFocusFirstRun sets the position from the focused item.
            if (rbPositionNow.Checked)
            {
                if (curEditor.CurrentInputField.State == InputFieldState.Input)
                {
                    startDoc = curEditor.CurrentInputField.Focus;
                    fp.pos = curEditor.CurrentInputField.Caret.Position;
                    fp.rule = curEditor.CurrentInputField.Container;
                }
                else 
                {
                    startDoc = curEditor.CurrentInputField.Focus;
                    startDoc.AnalyzeFocusFirstRun(out fp, true);
                }
            }
            else
            {
                // Otherwise the search covers the selection range, but only when the canvas is in
                // selected state and the selection scope is both checked and enabled; in every
                // other case it covers the whole document from a default position.
                startDoc = (SingleRungCanvas.IsSelectedState(curEditor.CurrentDocument) && rbScopeSelection.Checked && rbScopeSelection.Enabled) ? curEditor.SingleRungCanvas1.SelectionRange : curEditor.CurrentDocument;
            }

            // Searching up steps with the start document's MovePrevious, searching down with the
            // current document's MoveNext.
            director = rbDirUp.Checked ? (FindDirector)startDoc.MovePrevious : curEditor.CurrentDocument.MoveNext;
            // Replace mode (ModeMatch 1) builds a ReplaceMode with case state Match; find mode
            // builds a FindMode with case state Skip.
            mregu = (ModeMatch == 1) ? (MatchRegular)new ReplaceMode(strMatch, this.ckUseRegex.Checked, FindWordOption, PLCBuilder.Doc.CaseSensitiveState.Match) : new FindMode(strMatch, this.ckUseRegex.Checked, FindWordOption, PLCBuilder.Doc.CaseSensitiveState.Skip);
            if(mregu.State == PLCBuilder.Doc.RegularState.Error)
            {
                MessageBox.Show(System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN" ? "查找正则表达式格式不正确，请先输入正确格式" : "Regular expression isn't correct,please set it correctly.");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same single search as Find Next.
        /// </summary>
        void buttonMarkALL_Click(object sender, EventArgs e)
        {
            FindPosition fp;
            FindDocument startDoc;
            FindDirector director;
            MatchRegular mregu;
            string strMatch;
            if (GetFindOption(out fp, out startDoc, out director, out mregu, out strMatch, false))
            {
                OnCurrentFocusFind(ref fp, ref director, ref startDoc, ref mregu, ref strMatch);
            }
        }

        /// <summary>
        /// Clears the static slot only when it holds this window.
        /// </summary>
        void FindReplaceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (curInstance == this)
            {
                curInstance = null;
            }
        }

        void tabControl1_TabIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Changing any range choice enables every option, direction and scope control again.
        /// </summary>
        void radioButtonRange_CheckedChanged(object sender, EventArgs e)
        {
            ckUseRegex.Enabled = true;
            ckCheckIdentifier.Enabled = true;
            ckCase.Enabled = true;
            ckWholeWord.Enabled = true;

            rbDirUp.Enabled = true;
            rbDirDown.Enabled = true;

            rbScopeFull.Enabled = true;
            rbScopeSelection.Enabled = true;
        }

        /// <summary>
        /// Button labels switch to short forms when the window is at or below a width of 366 for
        /// zh-CN and 395 otherwise, and to full forms above it.
        /// </summary>
        void FindReplaceForm_SizeChanged(object sender, EventArgs e)
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                buttonFindSelectionFirst.Text = this.Width <= 366 ? "区选" : "查找选择区";
                buttonFindNext.Text = this.Width <= 366 ? "查找" : "查找当前";
                buttonFindNextNext.Text = this.Width <= 366 ? "下一处" : "查找下一处";
                buttonReplaceFirst.Text = this.Width <= 366 ? "替换" : "替换当前";
                buttonReplaceNext.Text = this.Width <= 366 ? "下一处" : "替换下一处";
            }
            else
            {
                buttonFindSelectionFirst.Text = this.Width <= 395 ? "In block" : "Find block";
                buttonFindNext.Text = this.Width <= 395 ? "Find" : "Find current";
                buttonFindNextNext.Text = this.Width <= 395 ? "Next" : "Find next";
                buttonReplaceFirst.Text = this.Width <= 395 ? "Replace" : "Replace current";
                buttonReplaceNext.Text = this.Width <= 395 ? "Next" : "Replace next";
            }
        }
    }
}
