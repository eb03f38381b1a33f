namespace PLCBuilder.UI
{
    partial class FindReplaceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageFind = new System.Windows.Forms.TabPage();
            this.tableLayoutPanelFind = new System.Windows.Forms.TableLayoutPanel();
            this.labelFind = new System.Windows.Forms.Label();
            this.comboBoxMatchString = new System.Windows.Forms.ComboBox();
            this.labelReplace = new System.Windows.Forms.Label();
            this.comboBoxReplaceString = new System.Windows.Forms.ComboBox();
            this.groupBoxDirection = new System.Windows.Forms.GroupBox();
            this.rbDirUp = new System.Windows.Forms.RadioButton();
            this.rbDirDown = new System.Windows.Forms.RadioButton();
            this.ckUseRegex = new System.Windows.Forms.CheckBox();
            this.ckCase = new System.Windows.Forms.CheckBox();
            this.ckWholeWord = new System.Windows.Forms.CheckBox();
            this.ckCheckIdentifier = new System.Windows.Forms.CheckBox();
            this.groupBoxScope = new System.Windows.Forms.GroupBox();
            this.rbScopeFocus = new System.Windows.Forms.RadioButton();
            this.rbScopeSelection = new System.Windows.Forms.RadioButton();
            this.rbScopeFull = new System.Windows.Forms.RadioButton();
            this.rbPositionNow = new System.Windows.Forms.RadioButton();
            this.checkBoxFindINBlock = new System.Windows.Forms.CheckBox();
            this.ckFoundCloseDlg = new System.Windows.Forms.CheckBox();
            this.buttonFindSelectionFirst = new System.Windows.Forms.Button();
            this.buttonFindNext = new System.Windows.Forms.Button();
            this.buttonFindNextNext = new System.Windows.Forms.Button();
            this.buttonMarkALL = new System.Windows.Forms.Button();
            this.buttonReplaceFirst = new System.Windows.Forms.Button();
            this.buttonReplaceNext = new System.Windows.Forms.Button();
            this.buttonReplaceAll = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPageFind.SuspendLayout();
            this.tableLayoutPanelFind.SuspendLayout();
            this.groupBoxDirection.SuspendLayout();
            this.groupBoxScope.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageFind);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndexChanged += new System.EventHandler(this.tabControl1_TabIndexChanged);
            // 
            // tabPageFind
            // 
            this.tabPageFind.Controls.Add(this.tableLayoutPanelFind);
            this.tabPageFind.Controls.Add(this.ckCase);
            this.tabPageFind.Controls.Add(this.ckWholeWord);
            this.tabPageFind.Controls.Add(this.ckCheckIdentifier);
            this.tabPageFind.Controls.Add(this.groupBoxScope);
            this.tabPageFind.Controls.Add(this.rbPositionNow);
            this.tabPageFind.Controls.Add(this.checkBoxFindINBlock);
            this.tabPageFind.Controls.Add(this.ckFoundCloseDlg);
            this.tabPageFind.Controls.Add(this.buttonFindSelectionFirst);
            this.tabPageFind.Controls.Add(this.buttonFindNext);
            this.tabPageFind.Controls.Add(this.buttonFindNextNext);
            this.tabPageFind.Controls.Add(this.buttonMarkALL);
            this.tabPageFind.Controls.Add(this.buttonReplaceFirst);
            this.tabPageFind.Controls.Add(this.buttonReplaceNext);
            this.tabPageFind.Controls.Add(this.buttonReplaceAll);
            this.tabPageFind.Controls.Add(this.buttonClose);
            this.tabPageFind.Name = "tabPageFind";
            this.tabPageFind.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageFind.Text = "查找";
            // 
            // tableLayoutPanelFind
            // 
            this.tableLayoutPanelFind.ColumnCount = 2;
            this.tableLayoutPanelFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableLayoutPanelFind.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFind.RowCount = 3;
            this.tableLayoutPanelFind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelFind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelFind.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanelFind.Controls.Add(this.labelFind, 0, 0);
            this.tableLayoutPanelFind.Controls.Add(this.comboBoxMatchString, 1, 0);
            this.tableLayoutPanelFind.Controls.Add(this.labelReplace, 0, 1);
            this.tableLayoutPanelFind.Controls.Add(this.comboBoxReplaceString, 1, 1);
            this.tableLayoutPanelFind.Controls.Add(this.groupBoxDirection, 1, 2);
            this.tableLayoutPanelFind.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelFind.Height = 86;
            this.tableLayoutPanelFind.Name = "tableLayoutPanelFind";
            // 
            // labelFind
            // 
            this.labelFind.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFind.AutoSize = true;
            this.labelFind.Name = "labelFind";
            this.labelFind.Text = "查找内容";
            // 
            // comboBoxMatchString
            // 
            this.comboBoxMatchString.Name = "comboBoxMatchString";
            this.comboBoxMatchString.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // labelReplace
            // 
            this.labelReplace.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelReplace.AutoSize = true;
            this.labelReplace.Name = "labelReplace";
            this.labelReplace.Text = "替换内容";
            // 
            // comboBoxReplaceString
            // 
            this.comboBoxReplaceString.Name = "comboBoxReplaceString";
            this.comboBoxReplaceString.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox_KeyPress);
            // 
            // groupBoxDirection
            // 
            this.groupBoxDirection.Controls.Add(this.rbDirUp);
            this.groupBoxDirection.Controls.Add(this.rbDirDown);
            this.groupBoxDirection.Name = "groupBoxDirection";
            this.groupBoxDirection.Size = new System.Drawing.Size(160, 44);
            this.groupBoxDirection.Text = "方向";
            // 
            // rbDirUp
            // 
            this.rbDirUp.AutoSize = true;
            this.rbDirUp.Location = new System.Drawing.Point(8, 18);
            this.rbDirUp.Name = "rbDirUp";
            this.rbDirUp.Text = "向上";
            // 
            // rbDirDown
            // 
            this.rbDirDown.AutoSize = true;
            this.rbDirDown.Checked = true;
            this.rbDirDown.Location = new System.Drawing.Point(80, 18);
            this.rbDirDown.Name = "rbDirDown";
            this.rbDirDown.Text = "向下";
            // 
            // ckUseRegex
            // 
            this.ckUseRegex.AutoSize = true;
            this.ckUseRegex.Name = "ckUseRegex";
            this.ckUseRegex.Text = "使用正则表达式";
            // 
            // ckCase
            // 
            this.ckCase.AutoSize = true;
            this.ckCase.Location = new System.Drawing.Point(8, 92);
            this.ckCase.Name = "ckCase";
            this.ckCase.Text = "区分大小写";
            // 
            // ckWholeWord
            // 
            this.ckWholeWord.AutoSize = true;
            this.ckWholeWord.Location = new System.Drawing.Point(120, 92);
            this.ckWholeWord.Name = "ckWholeWord";
            this.ckWholeWord.Text = "单词全匹配";
            // 
            // ckCheckIdentifier
            // 
            this.ckCheckIdentifier.AutoSize = true;
            this.ckCheckIdentifier.Location = new System.Drawing.Point(232, 92);
            this.ckCheckIdentifier.Name = "ckCheckIdentifier";
            this.ckCheckIdentifier.Text = "标识符";
            // 
            // groupBoxScope
            // 
            this.groupBoxScope.Controls.Add(this.rbScopeFocus);
            this.groupBoxScope.Controls.Add(this.rbScopeSelection);
            this.groupBoxScope.Controls.Add(this.rbScopeFull);
            this.groupBoxScope.Location = new System.Drawing.Point(8, 116);
            this.groupBoxScope.Name = "groupBoxScope";
            this.groupBoxScope.Size = new System.Drawing.Size(300, 44);
            this.groupBoxScope.Text = "范围";
            // 
            // rbScopeFocus
            // 
            this.rbScopeFocus.AutoSize = true;
            this.rbScopeFocus.Location = new System.Drawing.Point(8, 18);
            this.rbScopeFocus.Name = "rbScopeFocus";
            this.rbScopeFocus.Text = "当前焦点";
            // 
            // rbScopeSelection
            // 
            this.rbScopeSelection.AutoSize = true;
            this.rbScopeSelection.Location = new System.Drawing.Point(100, 18);
            this.rbScopeSelection.Name = "rbScopeSelection";
            this.rbScopeSelection.Text = "选择区域";
            // 
            // rbScopeFull
            // 
            this.rbScopeFull.AutoSize = true;
            this.rbScopeFull.Checked = true;
            this.rbScopeFull.Location = new System.Drawing.Point(192, 18);
            this.rbScopeFull.Name = "rbScopeFull";
            this.rbScopeFull.Text = "整个范围";
            // 
            // rbPositionNow
            // 
            this.rbPositionNow.AutoSize = true;
            this.rbPositionNow.Location = new System.Drawing.Point(8, 166);
            this.rbPositionNow.Name = "rbPositionNow";
            this.rbPositionNow.Text = "当前点开始";
            // 
            // checkBoxFindINBlock
            // 
            this.checkBoxFindINBlock.AutoSize = true;
            this.checkBoxFindINBlock.Location = new System.Drawing.Point(8, 226);
            this.checkBoxFindINBlock.Name = "checkBoxFindINBlock";
            this.checkBoxFindINBlock.Text = "回路全选";
            // 
            // ckFoundCloseDlg
            // 
            this.ckFoundCloseDlg.AutoSize = true;
            this.ckFoundCloseDlg.Location = new System.Drawing.Point(120, 226);
            this.ckFoundCloseDlg.Name = "ckFoundCloseDlg";
            this.ckFoundCloseDlg.Text = "完成后关闭该窗口";
            // 
            // buttonFindSelectionFirst
            // 
            this.buttonFindSelectionFirst.Location = new System.Drawing.Point(8, 192);
            this.buttonFindSelectionFirst.Name = "buttonFindSelectionFirst";
            this.buttonFindSelectionFirst.Size = new System.Drawing.Size(84, 26);
            this.buttonFindSelectionFirst.Text = "查找选择区";
            this.buttonFindSelectionFirst.Click += new System.EventHandler(this.buttonFindSelectionFirst_Click);
            // 
            // buttonFindNext
            // 
            this.buttonFindNext.Location = new System.Drawing.Point(96, 192);
            this.buttonFindNext.Name = "buttonFindNext";
            this.buttonFindNext.Size = new System.Drawing.Size(84, 26);
            this.buttonFindNext.Text = "查找当前";
            this.buttonFindNext.Click += new System.EventHandler(this.buttonFindNext_Click);
            // 
            // buttonFindNextNext
            // 
            this.buttonFindNextNext.Location = new System.Drawing.Point(184, 192);
            this.buttonFindNextNext.Name = "buttonFindNextNext";
            this.buttonFindNextNext.Size = new System.Drawing.Size(84, 26);
            this.buttonFindNextNext.Text = "查找下一处";
            this.buttonFindNextNext.Click += new System.EventHandler(this.buttonFindNext_Click);
            // 
            // buttonMarkALL
            // 
            this.buttonMarkALL.Location = new System.Drawing.Point(272, 192);
            this.buttonMarkALL.Name = "buttonMarkALL";
            this.buttonMarkALL.Size = new System.Drawing.Size(84, 26);
            this.buttonMarkALL.Text = "全部标记";
            this.buttonMarkALL.Click += new System.EventHandler(this.buttonMarkALL_Click);
            // 
            // buttonReplaceFirst
            // 
            this.buttonReplaceFirst.Location = new System.Drawing.Point(8, 252);
            this.buttonReplaceFirst.Name = "buttonReplaceFirst";
            this.buttonReplaceFirst.Size = new System.Drawing.Size(84, 26);
            this.buttonReplaceFirst.Text = "替换当前";
            this.buttonReplaceFirst.Click += new System.EventHandler(this.buttonReplaceFirst_Click);
            // 
            // buttonReplaceNext
            // 
            this.buttonReplaceNext.Location = new System.Drawing.Point(96, 252);
            this.buttonReplaceNext.Name = "buttonReplaceNext";
            this.buttonReplaceNext.Size = new System.Drawing.Size(84, 26);
            this.buttonReplaceNext.Text = "替换下一处";
            this.buttonReplaceNext.Click += new System.EventHandler(this.buttonReplaceNext_Click);
            // 
            // buttonReplaceAll
            // 
            this.buttonReplaceAll.Location = new System.Drawing.Point(184, 252);
            this.buttonReplaceAll.Name = "buttonReplaceAll";
            this.buttonReplaceAll.Size = new System.Drawing.Size(84, 26);
            this.buttonReplaceAll.Text = "全部替换";
            this.buttonReplaceAll.Click += new System.EventHandler(this.buttonReplaceAll_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(272, 252);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(84, 26);
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FindReplaceForm
            // 
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(380, 320);
            this.Controls.Add(this.tabControl1);
            this.MinimizeBox = false;
            this.Name = "FindReplaceForm";
            this.ShowInTaskbar = false;
            this.Text = "查找和替换";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FindReplaceForm_FormClosing);
            this.Load += new System.EventHandler(this.FindReplaceForm_Load);
            this.SizeChanged += new System.EventHandler(this.FindReplaceForm_SizeChanged);
            this.groupBoxScope.ResumeLayout(false);
            this.groupBoxScope.PerformLayout();
            this.groupBoxDirection.ResumeLayout(false);
            this.groupBoxDirection.PerformLayout();
            this.tableLayoutPanelFind.ResumeLayout(false);
            this.tableLayoutPanelFind.PerformLayout();
            this.tabPageFind.ResumeLayout(false);
            this.tabPageFind.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        void buttonClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageFind;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFind;
        private System.Windows.Forms.Label labelFind;
        private System.Windows.Forms.ComboBox comboBoxMatchString;
        private System.Windows.Forms.Label labelReplace;
        private System.Windows.Forms.ComboBox comboBoxReplaceString;
        private System.Windows.Forms.GroupBox groupBoxDirection;
        private System.Windows.Forms.RadioButton rbDirUp;
        private System.Windows.Forms.RadioButton rbDirDown;
        private System.Windows.Forms.CheckBox ckUseRegex;
        private System.Windows.Forms.CheckBox ckCase;
        private System.Windows.Forms.CheckBox ckWholeWord;
        private System.Windows.Forms.CheckBox ckCheckIdentifier;
        private System.Windows.Forms.GroupBox groupBoxScope;
        private System.Windows.Forms.RadioButton rbScopeFocus;
        private System.Windows.Forms.RadioButton rbScopeSelection;
        private System.Windows.Forms.RadioButton rbScopeFull;
        private System.Windows.Forms.RadioButton rbPositionNow;
        private System.Windows.Forms.CheckBox checkBoxFindINBlock;
        private System.Windows.Forms.CheckBox ckFoundCloseDlg;
        private System.Windows.Forms.Button buttonFindSelectionFirst;
        private System.Windows.Forms.Button buttonFindNext;
        private System.Windows.Forms.Button buttonFindNextNext;
        private System.Windows.Forms.Button buttonMarkALL;
        private System.Windows.Forms.Button buttonReplaceFirst;
        private System.Windows.Forms.Button buttonReplaceNext;
        private System.Windows.Forms.Button buttonReplaceAll;
        private System.Windows.Forms.Button buttonClose;
    }
}
