/*
 * Connects the project tree to edit windows and node properties, and fills the tree with report
 * and memory-block entries whose Tag is the node itself. ShowEditForm is the single entry for
 * opening a node's window: the tree double-click, ShowLadAt (after FindTreeNode locates the owning
 * program) and the error pane all route through it. FollowProject rebinds windows to the new
 * project after a new or opened project, and ShowPanes places the output and error panes below the
 * main window.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PLCBuilder.Doc;
using PLCBuilder.Doc.Data;
using WeifenLuo.WinFormsUI.Docking;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 主窗口：节点的编辑窗口、属性，以及输出和错误信息窗格
    /// </summary>
    public partial class MainForm
    {
        /// <summary>
        /// 项目树双击打开节点的编辑窗口，右键“属性”打开节点属性；输出和错误信息窗格随主窗口显示
        /// </summary>
        private void InitEditors()
        {
            // Any Tag reaches ShowEditForm; a tag that is neither IEditNode nor ReportModifyNode
            // returns null and nothing opens.
            treeProject.NodeMouseDoubleClick += (s, e) => ShowEditForm(e.Node.Tag);
            // The as cast turns a non-BaseNode tag into null, which ShowProperty rejects with
            // false.
            menuProgram.Items.Add("属性", null, (s, e) => { if (treeProject.SelectedNode != null) ShowProperty(treeProject.SelectedNode.Tag as BaseNode); });
            // The panes are placed from Bounds, so this waits until the main window is displayed.
            Shown += (s, e) => ShowPanes();
        }

        /// <summary>
        /// 程序所在目录
        /// </summary>
        public string RealProjectExePath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        /// <summary>
        /// 梯形图的定位：错误信息窗格双击时由此转到出错的程序
        /// </summary>
        public MainForm LadEditor
        {
            get { return this; }
        }

        /// <summary>
        /// 在项目树中选中梯形图所属的程序，并打开其编辑窗口
        /// </summary>
        public void ShowLadAt(LadFunction lad)
        {
            // A null ladder, a ladder without an owner or an owner absent from the tree leaves the
            // selection unchanged.
            BaseNode node = lad == null ? null : lad.OwnerNode;
            TreeNode tn = node == null ? null : FindTreeNode(treeProject.Nodes, node);
            if (tn == null)
                return;
            treeProject.SelectedNode = tn;
            tn.EnsureVisible();
            ShowEditForm(node);
        }

        /// <summary>
        /// Depth-first search by reference on Tag, so a child's match is returned before a later
        /// top-level sibling's.
        /// </summary>
        private TreeNode FindTreeNode(TreeNodeCollection nodes, object tag)
        {
            foreach (TreeNode tn in nodes)
            {
                if (tn.Tag == tag)
                    return tn;
                TreeNode found = FindTreeNode(tn.Nodes, tag);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// 打开节点的编辑窗口（程序节点、存储区或上报数据），作为主窗口的从属窗口显示
        /// </summary>
        public DockContent ShowEditForm(object node)
        {
            DockContent form = null;
            // IEditNode is tested first, so a node that is both kinds opens through OpenDocForm.
            if (node is IEditNode)
                form = BuildHelper.Instance.OpenDocForm(node) as DockContent;
            else if (node is ReportModifyNode)
                form = ((ReportModifyNode)node).GetEditForm();
            if (form == null)
                return null;
            // A window already visible is reused and only brought forward by Activate.
            if (!form.Visible)
                form.Show(this);
            form.Activate();
            return form;
        }

        /// <summary>
        /// 打开节点属性；确定后项目标为已修改
        /// </summary>
        public bool ShowProperty(BaseNode node)
        {
            // A cancelled dialog (OnProperty false) leaves IsDocumentModified as it was.
            if (node == null || !node.OnProperty())
                return false;
            IsDocumentModified = true;
            return true;
        }

        /// <summary>
        /// 项目树中的上报数据项
        /// </summary>
        private void AddReportNode(PLC plc)
        {
            if (plc.ReportModify != null)
                treeProject.Nodes.Add(new TreeNode("上报数据") { Tag = plc.ReportModify });
        }

        /// <summary>
        /// 项目树中的存储区，各块一项
        /// </summary>
        private void AddMemoryNodes(PLC plc)
        {
            if (plc.PlcMemorys == null || plc.PlcMemorys.PlcMemorys == null)
                return;
            // ImageIndex is used for both normal and selected states, so the icon does not change
            // on selection.
            foreach (PLCMemory mem in plc.PlcMemorys.PlcMemorys)
                treeProject.Nodes.Add(new TreeNode(mem.ShowName) { Tag = mem, ImageIndex = (int)mem.ImageIndex, SelectedImageIndex = (int)mem.ImageIndex });
        }

        /// <summary>
        /// 新建或打开工程后，窗口不再显示旧工程：节点的编辑窗口关闭，监视窗口、上报数据和查找结果换成新工程的
        /// </summary>
        private void FollowProject()
        {
            DocFormManager docForms = BuildHelper.Instance.DocForms;
            foreach (Form form in docForms.AllOpenedForms())
            {
                if (form != null && !form.IsDisposed)
                    form.Close();
            }
            // Emptied after closing so the manager keeps no closed forms.
            docForms.DocForms.Clear();
            // Only slots already created and not disposed are reloaded, each with MonitorParamsOf
            // for its own index; unopened slots stay unopened.
            FreeMonitorForm[] monitors = { FreeMonitorForm.Instance0, FreeMonitorForm.Instance1, FreeMonitorForm.Instance2, FreeMonitorForm.Instance3 };
            for (int i = 0; i < monitors.Length; ++i)
            {
                if (monitors[i] != null && !monitors[i].IsDisposed)
                    FreeMonitorForm.GetInstance(i, MonitorParamsOf(i));
            }
            foreach (ReportModifyForm report in Application.OpenForms.OfType<ReportModifyForm>())
                report.ReportModify = CurrentScheme.ReportModify;
            foreach (FindResultForm find in Application.OpenForms.OfType<FindResultForm>())
                find.ClearFindResult();
        }

        /// <summary>
        /// 输出和错误信息窗格排在主窗口下方
        /// </summary>
        private void ShowPanes()
        {
            OutputForm output = OutputForm.Instance;
            ErrMessageForm err = ErrMessageForm.Instance;
            Rectangle r = Bounds;
            output.StartPosition = FormStartPosition.Manual;
            // Main window Left 100, Bottom 700, Width 801: output gets x 100 and width 400, the
            // error pane x 500 and width 801 - 400 = 401, so odd widths leave no gap.
            output.Bounds = new Rectangle(r.Left, r.Bottom, r.Width / 2, 160);
            err.StartPosition = FormStartPosition.Manual;
            err.Bounds = new Rectangle(r.Left + r.Width / 2, r.Bottom, r.Width - r.Width / 2, 160);
            output.Show(this);
            err.Show(this);
        }
    }
}
