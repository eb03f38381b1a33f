/*
 * Instruction help dialog: a tree of instructions on the left and, for the chosen one, its
 * command, name, V value, notes, a parameter grid and a list of examples. Choosing an instruction
 * from the constructor, the Load handler or a tree click goes through showInstruct. showInstruct
 * rebuilds every grid and picks the first example, whose comma-separated values fill the editable
 * value column. GetInstruct then joins the instruction name with whatever that column holds, so
 * the examples and the returned text share one layout. helpData is the shared state: the
 * instruction shown, or null after a group node is clicked.
 */
namespace PLCBuilder.UI {
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using MotionController;
    using PLCBuilder.Doc.Data;
    using DataWriteType = PLCBuilder.Doc.DataType;

    public class InstructHelpForm : Dialog {
        /// <summary>
        /// Pairs a register type with a parameter kind; showInstruct turns each pair into the
        /// data-type and register texts of a parameter row.
        /// </summary>
        private class PropAttr {
            public InstParamType instParamType;
            public RegType regType;

            public PropAttr(RegType regType, InstParamType insParam) {
                this.regType = regType;
                this.instParamType = insParam;
            }
        }

        /// <summary>
        /// Looked up by parameter position: the i-th parameter of any instruction takes its types
        /// from entry i, so a first parameter always shows the B/BitProperty pairing.
        /// </summary>
        private PropAttr[] helpProperty = new PropAttr[]{
            new PropAttr(RegType.B,        InstParamType.BitProperty)       /*BP*/,
            new PropAttr(RegType.B,        InstParamType.BitCoil)           /*BC*/,            
            new PropAttr(RegType.B,        InstParamType.BitOutput)         /*BO*/,
            new PropAttr(RegType.B,        InstParamType.BitNegInput)       /*BN*/,
            new PropAttr(RegType.B,        InstParamType.BitPosInput)       /*BD*/,
            new PropAttr(RegType.B,        InstParamType.BitInput)          /*BI*/,
            new PropAttr(RegType.Float,    InstParamType.FloatConstant   )  /*FC*/,
            new PropAttr(RegType.Float,    InstParamType.FloatRegister   )  /*F */,
            new PropAttr(RegType.Long,     InstParamType.Long32HexConstant) /*LH*/,
            new PropAttr(RegType.Long,     InstParamType.Long32Constant  )  /*LD*/,
            new PropAttr(RegType.Long,     InstParamType.Long32BitRegister)  /*LB*/,
            new PropAttr(RegType.Long,     InstParamType.Long32BitRegister)  /*L */,
            new PropAttr(RegType.Short,    InstParamType.Int16HexConstant)   /*WH*/,
            new PropAttr(RegType.String,   InstParamType.StringConstant  )   /*S */,
            new PropAttr(RegType.StationNo,InstParamType.StationNumber)      /*SN*/,
            new PropAttr(RegType.Short,    InstParamType.Int16Constant)      /*W */
        };
        /// <summary>
        /// The instruction shown, or null when none is; GetInstruct reads its name from here.
        /// </summary>
        private InstructHelp helpData;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView tvInstructList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label lblExample;
        private System.Windows.Forms.ComboBox cbExample;
        private System.Windows.Forms.DataGridView dgvInstParam;
        private System.Windows.Forms.DataGridView dgvInstInfo;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.TextBox tbNotes;

        public InstructHelpForm(InstructHelp insHelp) {
            InitializeComponent();

            // Top-level entries become group or function nodes depending on IsGroup; findHelpNode
            // later searches these nodes.
            foreach (var help in ProjectDocument.Instance.InstructList) {
                if (help.IsGroup)
                    this.tvInstructList.Nodes.Add(new TreeViewInstructGroup(help));
                else
                    this.tvInstructList.Nodes.Add(new TreeViewInstructFunc(help));
            }
            this.helpData = insHelp;
            if (this.helpData != null) {
                this.tvInstructList.SelectedNode = null;
                this.selectInstruct(this.helpData);
            }
        }

        /// <summary>
        /// Builds "InsName,v1,v2,..." from the value column, e.g. id MOVE with values D0 and D1
        /// gives "MOVE,D0,D1". Returns empty when no instruction is shown.
        /// </summary>
        public String GetInstruct() {
            if (this.helpData == null)
                return "";

            StringBuilder sb = new StringBuilder(this.helpData.InsName);
            foreach (DataGridViewRow iiRow in this.dgvInstParam.Rows) {
                sb.Append(",");
                // Column 3 is the value column, filled from an example or by the user; a null cell
                // adds an empty field after its comma.
                sb.Append(iiRow.Cells[3].Value);
            }
            return sb.ToString();
        }

        private void InstructHelpForm_Load(object sender, EventArgs e) {
            // Runs only when the constructor got no help. MOVE is looked up by name, and a null
            // result leaves the form empty because selectInstruct rejects null.
            if (this.helpData == null)
                this.selectInstruct(ProjectDocument.Instance.InstructList.Find("MOVE"));
        }

        /// <summary>
        /// Depth-first search that descends into group nodes and matches function nodes whose Tag
        /// is the same object as help. Other node kinds are skipped, and null means not found.
        /// </summary>
        private TreeNode findHelpNode(TreeNodeCollection nodes, InstructHelp help) {
            foreach (TreeNode iiNode in nodes) {
                if (iiNode is TreeViewInstructFunc) {
                    if (iiNode.Tag == help) {
                        return iiNode;
                    }
                } else if (iiNode is TreeViewInstructGroup) {
                    var n = findHelpNode(iiNode.Nodes, help);
                    if (n != null)
                        return n;
                }
            }
            return null;
        }

        /// <summary>
        /// Maps a register type to an index into ProjectDocument.DataTypeTexts. M with BitProperty
        /// gives MP and plain M gives M. Long gives MW for Long32BitRegister, DW for Long32Register
        /// and RW otherwise. SM and SD give NotUse, and types not listed give 0.
        /// </summary>
        private int getDataTypeIndex(RegType regType, InstParamType t) {
            switch (regType) {
                case RegType.X:
                    return (int)DataWriteType.X;
                case RegType.Y:
                    return (int)DataWriteType.Y;
                case RegType.M:
                    return t == InstParamType.BitProperty ? (int)DataWriteType.MP : (int)DataWriteType.M;
                case RegType.SM:
                    return (int)DataWriteType.NotUse;
                case RegType.T:
                    return (int)DataWriteType.T;
                case RegType.C:
                    return (int)DataWriteType.C;
                case RegType.D:
                    return (int)DataWriteType.D;
                case RegType.R:
                    return (int)DataWriteType.R;
                case RegType.SD:
                    return (int)DataWriteType.NotUse;
                case RegType.Short:
                    return (int)DataWriteType.W;
                case RegType.Long:
                    if (t == InstParamType.Long32BitRegister)
                        return (int)DataWriteType.MW;
                    else if (t == InstParamType.Long32Register)
                        return (int)DataWriteType.DW;
                    else
                        return (int)DataWriteType.RW;
                case RegType.Float:
                    return (int)DataWriteType.FW;
                case RegType.String:
                    return (int)DataWriteType.SW;
                case RegType.StationNo:
                    return 95;
            }
            return 0;
        }

        private bool showInstruct(InstructHelp help) {
            if (help == null || help.IsGroup)
                return false;
            this.helpData = help;

            // All three lists are cleared so that no rows or examples of the previous instruction
            // remain.
            this.dgvInstInfo.Rows.Clear();
            this.dgvInstParam.Rows.Clear();
            this.cbExample.Items.Clear();

            this.dgvInstInfo.Rows.Add("指令", this.helpData.HelpCommand);
            this.dgvInstInfo.Rows.Add("编号", this.helpData.InsName);
            this.dgvInstInfo.Rows.Add("V", this.helpData.V);
            this.tbNotes.Text = this.helpData.InsComment;

            DataGridViewRow row;
            PropAttr iiAttr;

            for (int i = 0; i < this.helpData.ParamHelps.Count; ++i) {
                iiAttr = helpProperty[i];
                row = new DataGridViewRow();
                row.CreateCells(this.dgvInstParam);
                row.Cells[0].Value = this.helpData.ParamHelps[i].paramName;
                row.Cells[1].Value = ProjectDocument.DataTypeTexts[this.getDataTypeIndex(iiAttr.regType, iiAttr.instParamType)];
                row.Cells[2].Value = ProjectDocument.GetRegisterTypeText(iiAttr.regType);
                row.Tag = i;
                this.dgvInstParam.Rows.Add(row);
            }

            // Examples are added only after the parameter rows exist, because selecting index 0
            // raises cbExample_SelectedIndexChanged, which writes into those rows.
            if (this.helpData.Example != null) {
                this.cbExample.Items.AddRange(this.helpData.Example.ToArray());
                if (this.cbExample.Items.Count > 0)
                    this.cbExample.SelectedIndex = 0;
            }
            return true;
        }

        private bool selectInstruct(InstructHelp help) {
            // Groups and null are rejected before the tree is touched, so the current display
            // stays as it was.
            if (help == null || help.IsGroup == true)
                return false;

            TreeNode node = this.findHelpNode(this.tvInstructList.Nodes, help);
            // When no node matches, the tree selection is left alone but the help is still shown.
            if (node != null)
                this.tvInstructList.SelectedNode = node;
            return this.showInstruct(help);
        }

        private void tvInstructList_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e) {
            // Group clicks clear helpData, so GetInstruct returns empty until a function node is
            // chosen again, while the grids keep showing the last instruction.
            if (e.Node is TreeViewInstructFunc) {
                this.showInstruct(e.Node.Tag as InstructHelp);
            } else
                this.helpData = null;
        }

        private void cbExample_SelectedIndexChanged(object sender, EventArgs e) {
            String example = this.cbExample.SelectedItem as String;
            if (example == null)
                return;

            // The first field is the instruction name and is skipped; field i goes to row i-1. For
            // example, "MOVE, D0, D1" puts D0 and D1 in the first two rows. Extra fields are
            // dropped, and rows without a field keep their value.
            String[] values = example.Split(',');
            for (int i = 1; i < values.Length && i - 1 < this.dgvInstParam.Rows.Count; ++i) {
                this.dgvInstParam.Rows[i - 1].Cells[3].Value = values[i].Trim();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.tvInstructList = new System.Windows.Forms.TreeView();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.lblExample = new System.Windows.Forms.Label();
            this.cbExample = new System.Windows.Forms.ComboBox();
            this.dgvInstParam = new System.Windows.Forms.DataGridView();
            this.dgvInstInfo = new System.Windows.Forms.DataGridView();
            this.lblNotes = new System.Windows.Forms.Label();
            this.tbNotes = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstParam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstInfo)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();

            this.splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer.Location = new System.Drawing.Point(12, 12);
            this.splitContainer.Size = new System.Drawing.Size(760, 420);
            this.splitContainer.SplitterDistance = 220;
            this.splitContainer.Panel1.Controls.Add(this.tvInstructList);
            this.splitContainer.Panel2.Controls.Add(this.tableLayoutPanel);

            this.tvInstructList.Dock = DockStyle.Fill;
            this.tvInstructList.HideSelection = false;
            this.tvInstructList.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.tvInstructList_NodeMouseClick);

            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 20F));
            this.tableLayoutPanel.Controls.Add(this.lblExample, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.cbExample, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dgvInstInfo, 0, 1);
            this.tableLayoutPanel.SetColumnSpan(this.dgvInstInfo, 2);
            this.tableLayoutPanel.Controls.Add(this.dgvInstParam, 0, 2);
            this.tableLayoutPanel.SetColumnSpan(this.dgvInstParam, 2);
            this.tableLayoutPanel.Controls.Add(this.lblNotes, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.tbNotes, 1, 3);

            this.lblExample.Anchor = AnchorStyles.Left;
            this.lblExample.AutoSize = true;
            this.lblExample.Text = "示例：";

            this.cbExample.Dock = DockStyle.Fill;
            this.cbExample.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbExample.SelectedIndexChanged += new EventHandler(this.cbExample_SelectedIndexChanged);

            this.dgvInstInfo.Dock = DockStyle.Fill;
            this.dgvInstInfo.AllowUserToAddRows = false;
            this.dgvInstInfo.AllowUserToDeleteRows = false;
            this.dgvInstInfo.ReadOnly = true;
            this.dgvInstInfo.RowHeadersVisible = false;
            this.dgvInstInfo.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInstInfo.Columns.Add("colItem", "项目");
            this.dgvInstInfo.Columns.Add("colContent", "内容");

            this.dgvInstParam.Dock = DockStyle.Fill;
            this.dgvInstParam.AllowUserToAddRows = false;
            this.dgvInstParam.AllowUserToDeleteRows = false;
            this.dgvInstParam.RowHeadersVisible = false;
            this.dgvInstParam.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvInstParam.Columns.Add("colParam", "参数");
            this.dgvInstParam.Columns.Add("colDataType", "数据类型");
            this.dgvInstParam.Columns.Add("colRegister", "寄存器");
            this.dgvInstParam.Columns.Add("colValue", "值");
            this.dgvInstParam.Columns[0].ReadOnly = true;
            this.dgvInstParam.Columns[1].ReadOnly = true;
            this.dgvInstParam.Columns[2].ReadOnly = true;

            this.lblNotes.Anchor = AnchorStyles.Left;
            this.lblNotes.AutoSize = true;
            this.lblNotes.Text = "说明：";

            this.tbNotes.Dock = DockStyle.Fill;
            this.tbNotes.Multiline = true;
            this.tbNotes.ReadOnly = true;
            this.tbNotes.ScrollBars = ScrollBars.Vertical;

            this.ClientSize = new System.Drawing.Size(784, 480);
            this.Controls.Add(this.splitContainer);
            this.Text = "指令帮助";
            this.Load += new EventHandler(this.InstructHelpForm_Load);

            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstParam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInstInfo)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
