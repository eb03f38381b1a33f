using System;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 主窗口：菜单、项目树和状态栏
    /// </summary>
    public partial class MainForm : Form
    {
        private static MainForm _instance;

        public static MainForm Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new MainForm();
                }
                return _instance;
            }
        }

        private MenuStrip menuMain;
        private ToolStripMenuItem menuFile;
        private TreeView treeProject;
        private StatusStrip statusMain;
        private ToolStripStatusLabel statusText;

        private MainForm()
        {
            Text = "PLCBuilder";
            Width = 1000;
            Height = 700;
            menuMain = new MenuStrip();
            menuFile = new ToolStripMenuItem("文件");
            menuFile.DropDownItems.Add("新建", null, OnNewProject);
            menuFile.DropDownItems.Add("打开", null, OnOpenProject);
            menuFile.DropDownItems.Add("保存", null, OnSaveProject);
            menuFile.DropDownItems.Add(new ToolStripSeparator());
            menuFile.DropDownItems.Add("退出", null, (s, e) => Close());
            menuMain.Items.Add(menuFile);
            treeProject = new TreeView { Dock = DockStyle.Left, Width = 260, HideSelection = false };
            statusMain = new StatusStrip();
            statusText = new ToolStripStatusLabel();
            statusMain.Items.Add(statusText);
            Controls.Add(treeProject);
            Controls.Add(statusMain);
            Controls.Add(menuMain);
            MainMenuStrip = menuMain;
        }

        /// <summary>
        /// 状态栏文字
        /// </summary>
        public void SetStatusText(string text)
        {
            statusText.Text = text;
        }

        private void OnNewProject(object sender, EventArgs e)
        {
        }

        private void OnOpenProject(object sender, EventArgs e)
        {
        }

        private void OnSaveProject(object sender, EventArgs e)
        {
        }
    }
}
