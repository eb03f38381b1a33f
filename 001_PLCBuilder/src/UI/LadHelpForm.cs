/*
 * Dockable, single-instance tree of ladder instructions grouped by menu text. A left click on an
 * instruction node writes an insert hint to the main form's status bar and passes the instruction
 * to HostEnvironment.AddInstruct. A right click selects the node and opens a menu whose 插入指令
 * inserts the selected node's instruction the same way. Disposing clears the shared instance.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;

    public class LadHelpForm : DockContent {
        private static LadHelpForm instance;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView ttLadder;
        private System.Windows.Forms.ContextMenuStrip pmLadder;
        private System.Windows.Forms.ToolStripMenuItem pmiInsert;
        private System.Windows.Forms.ToolStripMenuItem pmiSetting;

        public static LadHelpForm Instance {
            get {
                if (instance == null)
                    instance = new LadHelpForm();
                return instance;
            }
        }

        private LadHelpForm() {
            InitializeComponent();
        }

        #region 事件响应

        private void LadHelpForm_Load(object sender, EventArgs e) {
            // The tree is rebuilt from ProjectDocument on each Load, with updates suspended so it
            // redraws once. It has two levels: a plain node per group holding one
            // TreeViewLadderHelp per instruction.
            this.ttLadder.BeginUpdate();
            this.ttLadder.Nodes.Clear();

            foreach (var group in ProjectDocument.Instance.InstructList) {
                TreeNode tnParent, tnChild;
                tnParent = new TreeNode(group.MenuText);
                foreach (var help in group.InstructList) {
                    tnChild = new TreeViewLadderHelp(help);
                    tnParent.Nodes.Add(tnChild);
                }
                this.ttLadder.Nodes.Add(tnParent);
            }
            this.ttLadder.EndUpdate();
        }

        private void ttLadder_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            // Only a left click inserts; a right click is left to the menu's 插入指令.
            if (e.Button == MouseButtons.Left && e.Node is TreeViewLadderHelp) {
                this.mouseEntryLadder(e.Node.Tag as InstructHelp);
                HostEnvironment.Instance.AddInstruct(e.Node.Tag as InstructHelp);
            }
        }

        /// <summary>
        /// Null shows a generic hint. Otherwise the text is "插入 " + MenuText + tab + EnName, and
        /// non-group entries add their command in brackets; for example, MenuText X, EnName Y and
        /// HelpCommand Z give "插入 X\tY  [Z]".
        /// </summary>
        private void mouseEntryLadder(InstructHelp help) {
            if (help == null) {
                MainForm.Instance.CurrentMainForm.SetStatusText("插入梯形图指令");
                return;
            }

            String t = "插入 " + help.MenuText + "\t" + help.EnName;
            if (help.IsGroup == false) {
                t += "  [" + help.HelpCommand + "]";
            }
            MainForm.Instance.CurrentMainForm.SetStatusText(t);
        }

        private void pmiInsert_Click(object sender, EventArgs e) {
            // Acts on the node that ttLadder_MouseUp selected before the menu opened.
            if (this.ttLadder.SelectedNode is TreeViewLadderHelp) {
                HostEnvironment.Instance.AddInstruct(this.ttLadder.SelectedNode.Tag as InstructHelp);
            }
        }

        private void ttLadder_MouseUp(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Right)
                return;

            // Only instruction nodes get a menu; right clicks on group headers or on empty space
            // do nothing.
            TreeNode node = this.ttLadder.GetNodeAt(e.X, e.Y);
            if (node is TreeViewLadderHelp) {
                this.ttLadder.SelectedNode = node;
                this.pmLadder.Show(this.ttLadder, e.X, e.Y);
            }
        }

        private void LadderSetting_Click(object sender, EventArgs e) {
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            // Cleared so that Instance creates a new form the next time it is read.
            instance = null;
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ttLadder = new System.Windows.Forms.TreeView();
            this.pmLadder = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.pmiInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.pmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.pmLadder.SuspendLayout();
            this.SuspendLayout();

            this.ttLadder.Dock = DockStyle.Fill;
            this.ttLadder.HideSelection = false;
            this.ttLadder.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.ttLadder_NodeMouseClick);
            this.ttLadder.MouseUp += new MouseEventHandler(this.ttLadder_MouseUp);

            this.pmLadder.Items.AddRange(new ToolStripItem[] { this.pmiInsert, this.pmiSetting });

            this.pmiInsert.Text = "插入指令";
            this.pmiInsert.Click += new EventHandler(this.pmiInsert_Click);

            this.pmiSetting.Text = "设置";
            this.pmiSetting.Click += new EventHandler(this.LadderSetting_Click);

            this.ClientSize = new System.Drawing.Size(240, 480);
            this.Controls.Add(this.ttLadder);
            this.Text = "梯形图指令";
            this.Load += new EventHandler(this.LadHelpForm_Load);
            this.pmLadder.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
