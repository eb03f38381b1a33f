/*
 * Main window of the builder: a singleton form holding the menu bar, the project tree and the
 * status bar. The constructor builds the 文件 menu and the tree, then calls the partial-class
 * initializers in order and starts a new project, so a PLC exists before any tree is loaded. The
 * tree is rebuilt from the current PLC's node sets. Group nodes carry their NodeSet and program
 * nodes their BaseNode, and add, rename and remove change both the project and the tree before
 * setting IsDocumentModified. Opening and saving report failures in a message box and return
 * false.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;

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
                // A disposed instance, left after the main window closed, is replaced by a new
                // one, so Instance never hands out a disposed form.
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
        private ImageList imagesNode;
        private ContextMenuStrip menuGroup;
        private ContextMenuStrip menuProgram;
        private bool isDocumentModified;

        /// <summary>
        /// Private, so instances come only from Instance.
        /// </summary>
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
            // Docking is laid out starting from the last control added. The menu, added last,
            // takes the top; the status strip takes the bottom; the tree fills the left side
            // between them.
            Controls.Add(treeProject);
            Controls.Add(statusMain);
            Controls.Add(menuMain);
            MainMenuStrip = menuMain;

            // 项目树：图标按NodeImageIndex取自空白占位图
            imagesNode = new ImageList { ImageSize = new Size(16, 16) };
            // One blank 16x16 image is added per NodeImageIndex value, so any value cast to int is
            // a valid index into the list.
            foreach (NodeImageIndex i in Enum.GetValues(typeof(NodeImageIndex)))
                imagesNode.Images.Add(new Bitmap(16, 16));
            treeProject.ImageList = imagesNode;
            treeProject.LabelEdit = true;
            // Only program nodes, tagged with BaseNode, may be renamed. Group nodes carry a
            // NodeSet, so their edit is cancelled.
            treeProject.BeforeLabelEdit += (s, e) => e.CancelEdit = !(e.Node.Tag is BaseNode);
            treeProject.AfterLabelEdit += OnRenameProgram;
            // A right click selects the node first, because the context menu commands act on
            // SelectedNode.
            treeProject.NodeMouseClick += (s, e) => { if (e.Button == MouseButtons.Right) treeProject.SelectedNode = e.Node; };
            menuGroup = new ContextMenuStrip();
            menuGroup.Items.Add("添加程序", null, OnAddProgram);
            menuProgram = new ContextMenuStrip();
            menuProgram.Items.Add("重命名", null, (s, e) => { if (treeProject.SelectedNode != null) treeProject.SelectedNode.BeginEdit(); });
            menuProgram.Items.Add("删除", null, OnRemoveProgram);
            // Any node update reported through the app rebuilds the whole tree.
            PLCBuilder.Doc.Program.ThisApp.NodeUpdated = n => LoadProjectTree();
            // InitFindMenu runs last, so its 编辑 menu is inserted after the other menus have been
            // appended.
            InitEditors();
            InitToolsMenu();
            InitMonitor();
            InitFindMenu();

            // Starting a new project here gives the tree and the title a PLC to work with.
            OnNewProject(this, EventArgs.Empty);
        }

        /// <summary>
        /// 当前项目是否已修改，标题栏以*标出
        /// </summary>
        public bool IsDocumentModified
        {
            get { return isDocumentModified; }
            set
            {
                isDocumentModified = value;
                // The flag is copied into the PLC and into the title. ProjectName pump with value
                // true gives the title PLCBuilder - pump *; no project or an empty name shows 新工程.
                PLC plc = BuildHelper.Instance.PLC;
                if (plc != null)
                    plc.IsModifiedFlag = value;
                string name = plc == null || string.IsNullOrEmpty(plc.ProjectName) ? "新工程" : plc.ProjectName;
                Text = "PLCBuilder - " + name + (value ? " *" : "");
            }
        }

        /// <summary>
        /// 项目树：各程序组及其程序
        /// </summary>
        private void LoadProjectTree()
        {
            PLC plc = BuildHelper.Instance.PLC;
            // BeginUpdate and EndUpdate hold back repainting while the tree is cleared and
            // refilled. plc must not be null here.
            treeProject.BeginUpdate();
            treeProject.Nodes.Clear();
            AddGroup("共享扫描", plc.SubScanFunc);
            AddGroup("X通道中断", plc.ExtInterPrograms);
            AddGroup("定时中断", plc.TimeInterPrograms);
            AddGroup("高速计数中断", plc.HighInterPrograms);
            AddGroup("C函数", plc.CFuncPrograms);
            AddReportNode(plc);
            AddMemoryNodes(plc);
            treeProject.ExpandAll();
            treeProject.EndUpdate();
        }

        private void AddGroup(string caption, NodeSet set)
        {
            // A null set adds no group.
            if (set == null)
                return;
            TreeNode group = new TreeNode(caption) { Tag = set, ContextMenuStrip = menuGroup };
            group.ImageIndex = group.SelectedImageIndex = (int)NodeImageIndex.Program;
            // Each child of the set becomes a program node; a null array leaves the group empty.
            BaseNode[] nodes = set.FullSubNodeArrays;
            if (nodes != null)
            {
                foreach (BaseNode node in nodes)
                    group.Nodes.Add(CreateTreeNode(node));
            }
            treeProject.Nodes.Add(group);
        }

        private TreeNode CreateTreeNode(BaseNode node)
        {
            // The label is ShowName, falling back to FuncName only when ShowName is null.
            TreeNode tn = new TreeNode(node.ShowName ?? node.FuncName) { Tag = node, ContextMenuStrip = menuProgram };
            tn.ImageIndex = tn.SelectedImageIndex = (int)node.ImageIndex;
            return tn;
        }

        private void OnAddProgram(object sender, EventArgs e)
        {
            TreeNode group = treeProject.SelectedNode;
            NodeSet set = group == null ? null : group.Tag as NodeSet;
            // Works only when a group node is selected. A program node's Tag is a BaseNode and
            // fails the NodeSet test.
            if (set == null)
                return;
            BaseNode node = set.CreateChildProgram();
            // When CreateChildProgram returns null, the command ends without any change.
            if (node == null)
                return;
            set.Add(node);
            // The new node is added to the existing tree instead of reloading it, and it becomes
            // the selection.
            TreeNode tn = CreateTreeNode(node);
            group.Nodes.Add(tn);
            group.Expand();
            treeProject.SelectedNode = tn;
            IsDocumentModified = true;
        }

        private void OnRenameProgram(object sender, NodeLabelEditEventArgs e)
        {
            BaseNode node = e.Node.Tag as BaseNode;
            // Label is null when editing ended without a change. Both that and an empty label
            // cancel the edit, so the tree keeps the old text.
            if (node == null || string.IsNullOrEmpty(e.Label))
            {
                e.CancelEdit = true;
                return;
            }
            node.ShowName = e.Label;
            // Reading the name back catches a setter that did not keep the label as given. The
            // edit is then cancelled, so the tree shows the same name as the program.
            if (node.ShowName != e.Label)
            {
                e.CancelEdit = true;
                return;
            }
            IsDocumentModified = true;
        }

        private void OnRemoveProgram(object sender, EventArgs e)
        {
            TreeNode tn = treeProject.SelectedNode;
            BaseNode node = tn == null ? null : tn.Tag as BaseNode;
            // The owning set is the parent group's Tag. A top-level node has no parent, which
            // leaves set null.
            NodeSet set = tn == null || tn.Parent == null ? null : tn.Parent.Tag as NodeSet;
            if (node == null || set == null)
                return;
            // When the set refuses to remove the program, the tree node stays and a warning is
            // shown.
            if (!set.Remove(node))
            {
                MessageBox.Show(this, "程序\"" + tn.Text + "\"不能删除", "删除程序", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            tn.Remove();
            IsDocumentModified = true;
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
            // The new project uses the current series and series ID.
            BuildHelper.Instance.CreateNewPLC(PLCSeries.CurSeries, PLCSeries.CurSeriesID);
            FollowProject();
            LoadProjectTree();
            // The flag is cleared after the tree load, so the title shows the new project's name
            // without *.
            IsDocumentModified = false;
            SetStatusText("新工程");
        }

        private void OnOpenProject(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog { Filter = "工程文件 (*." + PLC.Suffix + ")|*." + PLC.Suffix, Title = "打开工程" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK)
                    return;
                OpenProject(dlg.FileName);
            }
        }

        /// <summary>
        /// 打开工程文件；文件不存在或不可读时告知用户
        /// </summary>
        public bool OpenProject(string fileName)
        {
            bool ok;
            try
            {
                // I/O, access and invalid-operation exceptions are treated like a false result;
                // any other exception passes to the caller.
                ok = BuildHelper.Instance.LoadPLCFromFile(fileName);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                ok = false;
            }
            if (!ok)
            {
                MessageBox.Show(this, "无法打开工程文件\"" + fileName + "\"", "打开工程", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Same follow-up as for a new project, with the file name shown in the status bar.
            FollowProject();
            LoadProjectTree();
            IsDocumentModified = false;
            SetStatusText(fileName);
            return true;
        }

        private void OnSaveProject(object sender, EventArgs e)
        {
            PLC plc = BuildHelper.Instance.PLC;
            ProjectLocation cur = BuildHelper.Instance.CurProject;
            string fileName = cur == null ? null : cur.Path;
            // A project without a saved path asks for a file name; cancelling that dialog saves
            // nothing.
            if (fileName == null)
            {
                using (SaveFileDialog dlg = new SaveFileDialog { Filter = "工程文件 (*." + PLC.Suffix + ")|*." + PLC.Suffix, Title = "保存工程", DefaultExt = PLC.Suffix })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK)
                        return;
                    fileName = dlg.FileName;
                }
            }
            SaveProject(fileName);
        }

        /// <summary>
        /// 保存工程：工程文件及各程序存在其所在目录
        /// </summary>
        public bool SaveProject(string fileName)
        {
            PLC plc = BuildHelper.Instance.PLC;
            // The project name comes from the file name, so dir\pump.ext gives pump.
            plc.ProjectName = Path.GetFileNameWithoutExtension(fileName);
            bool ok;
            try
            {
                // Save gets the folder of the full path, so a relative name is resolved against
                // the current directory first.
                ok = plc.Save(Path.GetDirectoryName(Path.GetFullPath(fileName)), false, BuildHelper.Instance.IsEncryProject);
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                ok = false;
            }
            if (!ok)
            {
                MessageBox.Show(this, "无法保存工程文件\"" + fileName + "\"", "保存工程", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // On success the saved path becomes the current project, so the next 保存 writes there
            // without asking.
            BuildHelper.Instance.CurProject = new ProjectLocation(plc.ProjectName, fileName);
            IsDocumentModified = false;
            SetStatusText(fileName);
            return true;
        }
    }
}
