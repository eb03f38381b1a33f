/*
 * A dockable form that edits the source text of one code function in a C#-highlighted
 * TextEditorControl. The constructor loads the function's content into the editor and subscribes a
 * handler that writes every text change back into the function and calls ModifyProgram, so the
 * model follows each edit. The IEditForm methods route to the menu handlers, and each handler acts
 * on the single editor returned by GetCurrentEditControl. Closing asks to save when the modified
 * flag is set and detaches the text handler once the close goes ahead. Dropping a file or text
 * onto the editor replaces its content.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using ICSharpCode.TextEditor;
using ICSharpCode.TextEditor.Document;
using ICSharpCode.TextEditor.Actions;
using PLCBuilder.Doc.Data;
using PLCBuilder.Doc;

namespace PLCBuilder.UI.TextEditor
{
    public class CodeEditorForm : DockContentEx, IEditForm
    {
        /// <summary>
        /// Tree node that supplies the window title and the function body being edited.
        /// </summary>
        private CodeFuncNode cfNode;
        private CodeFunction cfunc;
        /// <summary>
        /// Set by Clear and by SetModifiedFlag, cleared by Save and by an in-place UpdateFile;
        /// CanClose reads it to decide whether to ask.
        /// </summary>
        private bool modified;  //文本是否变化//
        private ITextEditorProperties settings;
        /// <summary>
        /// Created on first use and again after it is disposed; the find and replace handlers share
        /// it.
        /// </summary>
        private FindAndReplaceForm findform;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.OpenFileDialog OpenFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem editMenu;
        private System.Windows.Forms.ToolStripMenuItem undoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem switchMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem findMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replaceMenuItem;
        private System.Windows.Forms.SaveFileDialog SaveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reTypeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveFileMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeMenuItem;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem contentsMenuItem;
        private System.Windows.Forms.FontDialog FontDialog1;
        private System.Windows.Forms.ToolStripSeparator ToolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem autoIndentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setFontMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private ICSharpCode.TextEditor.TextEditorControl strEditor;
        private System.Windows.Forms.ToolStripMenuItem shortcutsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jumpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem jumpReadMenuItem;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripButton toolStripButton4;


        public CodeEditorForm(CodeFuncNode cfuncNode)
        {
            InitializeComponent();

            cfNode = cfuncNode;
            // The body object is kept for the form's lifetime; every text change is written into
            // it.
            this.cfunc = this.cfNode.CfuncBody;
            this.Text = cfNode.ShowName;
            strEditor.Text = cfunc.CfuncContent;

            settings = strEditor.TextEditorProperties;
            // Code page 936 (GBK) is set as the editor's encoding for loading and saving files.
            strEditor.Encoding = Encoding.GetEncoding(936);

            strEditor.ShowInvalidLines = false;
            strEditor.SetHighlighting("C#");

            // Subscribed after the initial Text assignment, so loading the content does not call
            // ModifyProgram.
            strEditor.TextChanged += OnInstructCfuncChangeHandler;

            //添加拖拽功能（为了更好体验//
            strEditor.AllowDrop = true;
            strEditor.DragDrop += new System.Windows.Forms.DragEventHandler(this.strEditor_DragDrop);
            strEditor.DragEnter += new System.Windows.Forms.DragEventHandler(this.strEditor_DragEnter);
        }

        void OnInstructCfuncChangeHandler(object sender, EventArgs e)
        {
            // Takes the text from the sender and copies all of it into the function on every
            // change.
            cfunc.CfuncContent = ((TextEditorControl)sender).Text;
            cfunc.ModifyProgram();
        }

        #region 文件Editor加载及其打开IO操作
        /// <summary>
        /// Builds a separate editor for a file, with whitespace markers, bracket matching and
        /// folding turned on. Highlighting comes from the extension: .py selects Python and
        /// anything else C#.
        /// </summary>
        private TextEditorControl NewEditor(string filename) //创建一个新的编辑器控件//
        {
            ICSharpCode.TextEditor.TextEditorControl editor = new ICSharpCode.TextEditor.TextEditorControl();
            editor.Dock = DockStyle.Fill;
            editor.ShowEOLMarkers = true;
            editor.ShowInvalidLines = false;
            editor.ShowMatchingBracket = true;
            editor.ShowSpaces = true;
            editor.ShowTabs = true;
            editor.ShowVRuler = true;
            editor.IsReadOnly = false;
            editor.BringToFront();

            editor.TextEditorProperties.ShowMatchingBracket = true;
            editor.TextEditorProperties.MouseWheelScrollDown = true;
            editor.TextEditorProperties.EnableFolding = true;
            // The extension comparison is exact, so '.PY' falls to the C# default.
            switch (Path.GetExtension(filename))
            {
                case ".cs":
                default:
                    editor.SetHighlighting("C#");
                    break;
                case ".py":
                    editor.SetHighlighting("Python Highlighting");
                    break;
            }
            editor.LoadFile(filename);
            // Subscribed after LoadFile so the load itself is not counted as a modification.
            editor.Document.DocumentChanged += (sender, e) => { SetModifiedFlag(editor, true); };
            editor.BackColor = System.Drawing.Color.Black;
            return editor;
        }

        private bool DoSaveAs(ICSharpCode.TextEditor.TextEditorControl editor)
        {
            // If the user confirms, the editor saves to the chosen path; if they cancel, nothing
            // is written and the method returns false.
            DialogResult result = this.SaveFileDialog1.ShowDialog();
            if (result == DialogResult.OK)
            {
                editor.SaveFile(this.SaveFileDialog1.FileName);
                TabChange();
            }
            return result == DialogResult.OK;
        }

        private bool UpdateFile(ICSharpCode.TextEditor.TextEditorControl editor)
        {
            // Saves in place when the editor's file exists; otherwise it asks for a path through
            // DoSaveAs.
            if (File.Exists(editor.FileName))
            {
                editor.SaveFile(editor.FileName);
                TabChange();
                SetModifiedFlag(editor, false);
                return true;
            }
            else
            {
                return DoSaveAs(editor);
            }
        }

        private void DoEditAction(ICSharpCode.TextEditor.TextEditorControl editor, IEditAction action)
        {
            if (editor != null && action != null)
            {
                // Runs the action on the active text area, then repaints; a null editor or action
                // does nothing.
                action.Execute(editor.ActiveTextAreaControl.TextArea);
                editor.Refresh();
            }
        }

        private void SetModifiedFlag(ICSharpCode.TextEditor.TextEditorControl editor, bool flag)
        {
            modified = flag;
        }

        private void TabChange()
        {
        }
        #endregion

        #region 编辑器功能实现
        public bool Save()
        {
            // The flag is cleared before saving. The result of UpdateFile, which is false when
            // Save As is cancelled, is returned but does not set the flag back.
            modified = false; 
            return UpdateFile(this.strEditor);
        }

        public bool Find()
        {
           // Each IEditForm method here calls its menu handler with this form as sender and
           // returns true whatever the handler did.
           findMenuItem_Click(this, new System.EventArgs());
           return true;
        }

        public bool Redo()
        {
            redoMenuItem_Click(this, new System.EventArgs());
            return true;
        }

        public bool Undo()
        {
            undoMenuItem_Click(this, new System.EventArgs());
            return true;
        }

        public bool Copy()
        {
            copyMenuItem_Click(this, new System.EventArgs());
            return true;
        }

        public bool Cut()
        {
            cutMenuItem_Click(this, new System.EventArgs());
            return true;
        }

        public bool Delete()
        {
            deleteMenuItem_Click(this, new System.EventArgs());
            return true;
        }

        public bool Paste()
        {
            pasteMenuItem_Click(this, new System.EventArgs());
            return true;
        }
        #endregion

        #region 实例内控件事件处理程序
        private void removeMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            // The predicate accepts every bookmark, so all of them are cleared.
            DoEditAction(editor, new ClearAllBookmarks(bookmark => true));
        }
        private void jumpMenuItem_Click(object sender, System.EventArgs e) 
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            // Any bookmark qualifies as the next jump target.
            DoEditAction(editor, new GotoNextBookmark(bookmark => true));
        }
        private void autoIndentMenuItem_Click(object sender, System.EventArgs e) 
        {
        }
        private void shortcutsMenuItem_Click(object sender, System.EventArgs e) 
        {
        }
        private void switchMenuItem_Click(object sender, System.EventArgs e)
        {
            // Flips the end-of-line, tab and space markers at once.
            this.strEditor.ShowEOLMarkers = !this.strEditor.ShowEOLMarkers;
            this.strEditor.ShowTabs = !this.strEditor.ShowTabs;
            this.strEditor.ShowSpaces = !this.strEditor.ShowSpaces;
        }

        private void selectAllMenuItem_Click(object sender, System.EventArgs e) 
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            DoEditAction(editor, new SelectWholeDocument());
        }

        private void jumpReadMenuItem_Click(object sender, System.EventArgs e) 
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            // A new SearchForm opens on every click, while the find and replace dialog is reused.
            SearchForm searchform = new SearchForm(editor);
            searchform.Show();
        }

        private void replaceMenuItem_Click(object sender, System.EventArgs e) 
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            // The dialog is kept while it is alive; the find and replace handlers pass different
            // flags to ShowFor.
            if (findform == null || findform.IsDisposed)
                findform = new FindAndReplaceForm();
            findform.ShowFor(editor, false);
        }

        private void findMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            if (findform == null || findform.IsDisposed)
                findform = new FindAndReplaceForm();
            findform.ShowFor(editor, true);
        }

        private ICSharpCode.TextEditor.TextEditorControl GetCurrentEditControl()
        {
            return this.strEditor;
        }

        private void pasteMenuItem_Click(object sender, System.EventArgs e) 
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();

            if (Clipboard.ContainsText())
            {
                // Inserts at the caret through the text area; without text on the clipboard only a
                // repaint happens.
                editor.ActiveTextAreaControl.TextArea.InsertString(Clipboard.GetText());
            }
            editor.Refresh();
        }

        private void deleteMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();

            // Delete, like cut and copy below, acts only when something is selected.
            if (editor.ActiveTextAreaControl.TextArea.SelectionManager.HasSomethingSelected)
            {
                editor.ActiveTextAreaControl.TextArea.SelectionManager.RemoveSelectedText();
            }
        }

        private void cutMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();

            if (editor.ActiveTextAreaControl.TextArea.SelectionManager.HasSomethingSelected)
            {
                // Cut puts the selection on the clipboard first, then removes it from the
                // document.
                Clipboard.SetDataObject(editor.ActiveTextAreaControl.TextArea.SelectionManager.SelectedText);
                editor.ActiveTextAreaControl.TextArea.SelectionManager.RemoveSelectedText();
            }
        }

        private void copyMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();

            if (editor.ActiveTextAreaControl.TextArea.SelectionManager.HasSomethingSelected)
            {
                Clipboard.SetDataObject(editor.ActiveTextAreaControl.TextArea.SelectionManager.SelectedText);
            }
        }

        private void redoMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            editor.Redo();
            // After redo, the caret moves to column 0 of its line; undo repaints instead.
            editor.ActiveTextAreaControl.TextArea.Caret.Column = 0;
        }

        private void undoMenuItem_Click(object sender, System.EventArgs e)
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();

            editor.Undo();
            editor.Refresh();
        }

        private void editMenu_DropDownOpening(object sender, System.EventArgs e)
        {
            // Paste is enabled only when the clipboard holds text. The captions are reloaded from
            // ResourceService each time the menu opens, replacing the designer texts.
            if (Clipboard.ContainsText())
            {
                this.pasteMenuItem.Enabled = true;
            }
            else
            {
                this.pasteMenuItem.Enabled = false;
            }
            pasteMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.Paste");
            copyMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.Copy");
            cutMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.Cut");
            findMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.Find");
            selectAllMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.SelectAll");
            replaceMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.Replace");
            switchMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.ShowSymbol");
            autoIndentMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.AerolyticIndent");
            setFontMenuItem.Text =
                ResourceService.GetString("MainWindow.WindowActm.MenuItems.EditMenu.SetFont");
        }

        private void openFileMenuItem_Click(object sender, System.EventArgs e)
        {
            TabChange();
        }

        private void newFileMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void setFontMenuItem_Click(object sender, System.EventArgs e)
        {
            // The chosen font is applied only when the dialog is confirmed.
            if (FontDialog1.ShowDialog() == DialogResult.OK)
            {
                ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
                editor.Font = FontDialog1.Font;
            }
        }

        private bool CanClose(ICSharpCode.TextEditor.TextEditorControl editor)
        {
            // With no unsaved change the form closes without asking. Yes closes only if saving
            // succeeds, No closes, and Cancel keeps the form open.
            if (modified)
            {
                DialogResult dr = MessageBox.Show("文件尚未保存,是否要保存该文件?", "提示", MessageBoxButtons.YesNoCancel);
		        if (dr == DialogResult.Yes)
			        return UpdateFile(editor);    //保存后返回//
		        else if(dr == DialogResult.No)	//不保存直接关闭//
		        {
                    return true;
		        }
		        else //Cancel不关闭//
			        return false;
            }
            return true;
        }

        private void Clear()
        {
            ICSharpCode.TextEditor.TextEditorControl editor = GetCurrentEditControl();
            // Replaces the whole document text and sets the flag, so closing asks to save.
            editor.Document.TextContent = "";
            this.modified = true;
        }

        private void exitFileMenuItem_Click(object sender, System.EventArgs e)
        {
            // Close goes through FormClosing, so the save prompt applies here too.
            Close();
        }

        private void findAndReplaceToolItem_Click(object sender, System.EventArgs e)
        {
            // The toolbar find button reuses the find menu handler.
            findMenuItem_Click(this, new EventArgs());
        }

        private void contentsMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void saveFileMenuItem_Click(object sender, System.EventArgs e)
        {
            // Menu save and toolbar save both go through Save, so each clears the flag the same
            // way.
            Save();
        }

        private void saveToolItem_Click(object sender, System.EventArgs e)
        {    
            Save();
        }

        private void undoToolItem_Click(object sender, System.EventArgs e)
        {
            // The toolbar undo and redo buttons reuse the menu handlers.
            undoMenuItem_Click(this, new EventArgs());
        }

        private void redoToolItem_Click(object sender, System.EventArgs e)
        {
            redoMenuItem_Click(this, new EventArgs());
        }

        private void strEditor_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    // Dropping more than one file throws, which the catch below reports as a
                    // message.
                    if (files.GetLength(0) > 1) throw new Exception("多个文件！");
                    // Reads the file with Encoding.Default line by line and rebuilds it with CRLF
                    // after every line, the last included.
                    using (StreamReader sr = new StreamReader(files[0], Encoding.Default))
                    {
                        string aLine;
                        strEditor.Text = "";
                        do
                        {
                            aLine = sr.ReadLine();
                            if (aLine != null)
                            {
                                strEditor.Text += aLine + "\r\n";
                            }
                        } while (aLine != null);
                    }

                }
                // This check runs after the file branch, so a drop carrying both a file list and
                // text ends up showing the text.
                if (e.Data.GetDataPresent(DataFormats.StringFormat))
                {
                    strEditor.Text = (string)e.Data.GetData(DataFormats.StringFormat);
                }
            }
            catch (Exception exc)
            {
                // Any failure in either branch, including a read error, is shown with its message.
                MessageBox.Show(exc.Message + "\n错误！不是txt文件。");
            }
            
        }

        private void strEditor_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //得到拖来的数据类型//
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Files get the link effect and plain text the copy effect; any other data leaves
                // the effect unset, so it cannot be dropped.
                e.Effect = DragDropEffects.Link;
            }
            else if (e.Data.GetDataPresent(DataFormats.StringFormat))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        #endregion

        #region 对象标准接口(utilities)
        internal void DetachEditorEvents()
        {
            // Called from FormClosing, FormClosed and Dispose; removing a handler that is already
            // gone changes nothing, so repeat calls have no effect.
            if (strEditor != null)
            {
                strEditor.TextChanged -= OnInstructCfuncChangeHandler;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Disposing also detaches the text handler, which covers a form disposed without
                // being closed.
                DetachEditorEvents();
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void CodeEditorForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            DetachEditorEvents();
        }

        private void CodeEditorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaching here stops edits from reaching the function once the close is confirmed;
            // if the user cancels, the handler stays attached.
            if (CanClose(strEditor))
            {
                DetachEditorEvents();
                e.Cancel = false;
            }
            else
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.undoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.findMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replaceMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpReadMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reTypeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.switchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.autoIndentMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setFontMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.jumpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortcutsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contentsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SaveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.strEditor = new ICSharpCode.TextEditor.TextEditorControl();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.editMenu});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(600, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newFileMenuItem,
            this.openFileMenuItem,
            this.saveFileMenuItem,
            this.ToolStripSeparator2,
            this.exitFileMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Text = "文件(&F)";
            // 
            // newFileMenuItem
            // 
            this.newFileMenuItem.Name = "newFileMenuItem";
            this.newFileMenuItem.Text = "新建";
            this.newFileMenuItem.Click += new System.EventHandler(this.newFileMenuItem_Click);
            // 
            // openFileMenuItem
            // 
            this.openFileMenuItem.Name = "openFileMenuItem";
            this.openFileMenuItem.Text = "打开";
            this.openFileMenuItem.Click += new System.EventHandler(this.openFileMenuItem_Click);
            // 
            // saveFileMenuItem
            // 
            this.saveFileMenuItem.Name = "saveFileMenuItem";
            this.saveFileMenuItem.Text = "保存";
            this.saveFileMenuItem.Click += new System.EventHandler(this.saveFileMenuItem_Click);
            // 
            // ToolStripSeparator2
            // 
            this.ToolStripSeparator2.Name = "ToolStripSeparator2";
            // 
            // exitFileMenuItem
            // 
            this.exitFileMenuItem.Name = "exitFileMenuItem";
            this.exitFileMenuItem.Text = "关闭";
            this.exitFileMenuItem.Click += new System.EventHandler(this.exitFileMenuItem_Click);
            // 
            // editMenu
            // 
            this.editMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoMenuItem,
            this.redoMenuItem,
            this.ToolStripSeparator1,
            this.cutMenuItem,
            this.copyMenuItem,
            this.pasteMenuItem,
            this.deleteMenuItem,
            this.selectAllMenuItem,
            this.ToolStripSeparator4,
            this.findMenuItem,
            this.replaceMenuItem,
            this.jumpReadMenuItem,
            this.reTypeMenuItem,
            this.switchMenuItem,
            this.autoIndentMenuItem,
            this.setFontMenuItem,
            this.ToolStripSeparator8,
            this.removeMenuItem,
            this.jumpMenuItem,
            this.shortcutsMenuItem,
            this.contentsMenuItem,
            this.aboutMenuItem});
            this.editMenu.Name = "editMenu";
            this.editMenu.Text = "编辑(&E)";
            this.editMenu.DropDownOpening += new System.EventHandler(this.editMenu_DropDownOpening);
            // 
            // undoMenuItem
            // 
            this.undoMenuItem.Name = "undoMenuItem";
            this.undoMenuItem.Text = "撤销";
            this.undoMenuItem.Click += new System.EventHandler(this.undoMenuItem_Click);
            // 
            // redoMenuItem
            // 
            this.redoMenuItem.Name = "redoMenuItem";
            this.redoMenuItem.Text = "重做";
            this.redoMenuItem.Click += new System.EventHandler(this.redoMenuItem_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            // 
            // cutMenuItem
            // 
            this.cutMenuItem.Name = "cutMenuItem";
            this.cutMenuItem.Text = "剪切";
            this.cutMenuItem.Click += new System.EventHandler(this.cutMenuItem_Click);
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Name = "copyMenuItem";
            this.copyMenuItem.Text = "复制";
            this.copyMenuItem.Click += new System.EventHandler(this.copyMenuItem_Click);
            // 
            // pasteMenuItem
            // 
            this.pasteMenuItem.Name = "pasteMenuItem";
            this.pasteMenuItem.Text = "粘贴";
            this.pasteMenuItem.Click += new System.EventHandler(this.pasteMenuItem_Click);
            // 
            // deleteMenuItem
            // 
            this.deleteMenuItem.Name = "deleteMenuItem";
            this.deleteMenuItem.Text = "删除";
            this.deleteMenuItem.Click += new System.EventHandler(this.deleteMenuItem_Click);
            // 
            // selectAllMenuItem
            // 
            this.selectAllMenuItem.Name = "selectAllMenuItem";
            this.selectAllMenuItem.Text = "全选";
            this.selectAllMenuItem.Click += new System.EventHandler(this.selectAllMenuItem_Click);
            // 
            // ToolStripSeparator4
            // 
            this.ToolStripSeparator4.Name = "ToolStripSeparator4";
            // 
            // findMenuItem
            // 
            this.findMenuItem.Name = "findMenuItem";
            this.findMenuItem.Text = "查找";
            this.findMenuItem.Click += new System.EventHandler(this.findMenuItem_Click);
            // 
            // replaceMenuItem
            // 
            this.replaceMenuItem.Name = "replaceMenuItem";
            this.replaceMenuItem.Text = "替换";
            this.replaceMenuItem.Click += new System.EventHandler(this.replaceMenuItem_Click);
            // 
            // jumpReadMenuItem
            // 
            this.jumpReadMenuItem.Name = "jumpReadMenuItem";
            this.jumpReadMenuItem.Text = "搜索";
            this.jumpReadMenuItem.Click += new System.EventHandler(this.jumpReadMenuItem_Click);
            // 
            // reTypeMenuItem
            // 
            this.reTypeMenuItem.Name = "reTypeMenuItem";
            this.reTypeMenuItem.Text = "选择模式";
            // 
            // switchMenuItem
            // 
            this.switchMenuItem.Name = "switchMenuItem";
            this.switchMenuItem.Text = "显示符号";
            this.switchMenuItem.Click += new System.EventHandler(this.switchMenuItem_Click);
            // 
            // autoIndentMenuItem
            // 
            this.autoIndentMenuItem.Name = "autoIndentMenuItem";
            this.autoIndentMenuItem.Text = "自动缩进";
            this.autoIndentMenuItem.Click += new System.EventHandler(this.autoIndentMenuItem_Click);
            // 
            // setFontMenuItem
            // 
            this.setFontMenuItem.Name = "setFontMenuItem";
            this.setFontMenuItem.Text = "设置字体";
            this.setFontMenuItem.Click += new System.EventHandler(this.setFontMenuItem_Click);
            // 
            // ToolStripSeparator8
            // 
            this.ToolStripSeparator8.Name = "ToolStripSeparator8";
            // 
            // removeMenuItem
            // 
            this.removeMenuItem.Name = "removeMenuItem";
            this.removeMenuItem.Text = "清除书签";
            this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
            // 
            // jumpMenuItem
            // 
            this.jumpMenuItem.Name = "jumpMenuItem";
            this.jumpMenuItem.Text = "下一书签";
            this.jumpMenuItem.Click += new System.EventHandler(this.jumpMenuItem_Click);
            // 
            // shortcutsMenuItem
            // 
            this.shortcutsMenuItem.Name = "shortcutsMenuItem";
            this.shortcutsMenuItem.Text = "快捷键";
            this.shortcutsMenuItem.Click += new System.EventHandler(this.shortcutsMenuItem_Click);
            // 
            // contentsMenuItem
            // 
            this.contentsMenuItem.Name = "contentsMenuItem";
            this.contentsMenuItem.Text = "目录";
            this.contentsMenuItem.Click += new System.EventHandler(this.contentsMenuItem_Click);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Name = "aboutMenuItem";
            this.aboutMenuItem.Text = "关于";
            // 
            // SaveFileDialog1
            // 
            this.SaveFileDialog1.Filter = "C# 文件|*.cs|Python 文件|*.py|所有文件|*.*";
            // 
            // strEditor
            // 
            this.strEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.strEditor.IsReadOnly = false;
            this.strEditor.Location = new System.Drawing.Point(0, 50);
            this.strEditor.Name = "strEditor";
            this.strEditor.Size = new System.Drawing.Size(600, 350);
            this.strEditor.TabIndex = 2;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripButton4});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(600, 25);
            this.toolStrip1.TabIndex = 1;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "保存";
            this.toolStripButton1.Click += new System.EventHandler(this.saveToolItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "撤销";
            this.toolStripButton2.Click += new System.EventHandler(this.undoToolItem_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Text = "重做";
            this.toolStripButton3.Click += new System.EventHandler(this.redoToolItem_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Text = "查找";
            this.toolStripButton4.Click += new System.EventHandler(this.findAndReplaceToolItem_Click);
            // 
            // CodeEditorForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.strEditor);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "CodeEditorForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CodeEditorForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CodeEditorForm_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
