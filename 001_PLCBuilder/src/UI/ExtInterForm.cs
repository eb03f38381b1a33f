/*
 * A modal dialog edits two settings of an ExtInterNode: whether it is an input or an output, and
 * which exchange-buffer variable it is bound to. The constructor reads the node's InterType and
 * StrVarBind, fills the variable list through FillComboBoxBinding, and shows either that list
 * (input) or a text box laid over the same spot (output). btnOk_Click writes both settings back to
 * the node, with the binding stored as VarName, a dot and GUId, and closes with OK. Cancel closes
 * without touching the node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    public partial class ExtInterForm : Form
    {
        /// <summary>
        /// The node being edited; only btnOk_Click writes to it.
        /// </summary>
        ExtInterNode extInterNode;
        public ExtInterForm(ExtInterNode program)
        {
            InitializeComponent();

            extInterNode = program;
            // The text box is laid exactly over the list, so switching modes swaps the two
            // controls in one spot.
            textBoxVar.Left = comboBoxVar.Left;
            textBoxVar.Top = comboBoxVar.Top;
            // Any InterType other than "InVar", including an empty one, opens the dialog in output
            // mode.
            bool isInVar = extInterNode.InterType == "InVar";
            radioIn.Checked = isInVar;
            comboBoxVar.Visible = isInVar;
            textBoxVar.Visible = !isInVar;
            radioOut.Checked = !isInVar;

            // A binding that names a table column fills the list from that table's Name and has
            // nothing to preselect; any other binding has its GUID parsed out, and the full
            // binding is passed on so its variable can be preselected.
            ParamData tableData = ParamData.GetTableColumnBindingParam(extInterNode.StrVarBind);
            if(tableData != null)
            {
                FillComboBoxBinding(tableData.Name, null);
            }
            else
            {
                FillComboBoxBinding(ParamData.GetDataGUID(extInterNode.StrVarBind), extInterNode.StrVarBind);
            }
            // The text box shown in output mode starts with the variable the list shows.
            textBoxVar.Text = comboBoxVar.Text;
        }

        void btnOk_Click(object sender, EventArgs e)
        {
            // In output mode the name typed in the shown text box picks its variable from the
            // list; a name that is no variable selects nothing and is rejected below.
            if (radioOut.Checked)
                comboBoxVar.SelectedIndex = comboBoxVar.FindStringExact(textBoxVar.Text.Trim());
            // Empty when nothing is selected, for example when the typed output name matched no
            // entry.
            string strv = comboBoxVar.Text;
            if (string.IsNullOrWhiteSpace(strv))
            {
                MessageBox.Show("未绑定缓冲区，请先选择一个变量～");
                return;
            }
            // Only "InVar" and "OutVar" are ever written back.
            extInterNode.InterType = radioIn.Checked ? "InVar" : "OutVar";

            ParamData pm = comboBoxVar.SelectedItem as ParamData;
            // This is the same VarName-dot-GUId form that FillComboBoxBinding compares against, so
            // reopening the dialog preselects this variable.
            extInterNode.StrVarBind = string.Concat(pm.VarName, ".", pm.GUId);

            // DialogResult is set before Close so the caller's ShowDialog returns OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void ExtInterForm_Load(object sender, EventArgs e)
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                this.Text = "扩展功能卡交换缓冲区定义";
                this.groupBoxInOut.Text = "输入和输出";
                this.groupBoxVar.Text = "交换缓冲区变量";
                this.radioIn.Text = "输入";
                this.radioVarIn.Text = "输入";
                this.radioOut.Text = "输出";
                this.radioVarOut.Text = "输出";
                this.labelRows.Text = "包含行数";
                this.textBoxRows.Text = "40";
                this.labelCols.Text = "包含列数";
                this.btnCancel.Text = "取消";
                this.btnOk.Text = "确定";
            }
        }

        /// <summary>
        /// Moves the list onto the text box's spot and makes it the visible control.
        /// </summary>
        void radioIn_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxVar.Left = textBoxVar.Left;
            comboBoxVar.Top = textBoxVar.Top;
            comboBoxVar.Visible = true;
            textBoxVar.Visible = false;
        }

        /// <summary>
        /// Moves the text box onto the list's spot and makes it the visible control.
        /// </summary>
        void radioOut_CheckedChanged(object sender, EventArgs e)
        {
            textBoxVar.Left = comboBoxVar.Left;
            textBoxVar.Top = comboBoxVar.Top;
            textBoxVar.Visible = true;
            comboBoxVar.Visible = false;
        }

        /// <summary>
        /// A click always leaves the button checked, which raises CheckedChanged when its state
        /// changes.
        /// </summary>
        void radioIn_Click(object sender, EventArgs e)
        {
            if (!radioIn.Checked)
            {
                radioIn.Checked = true;
            }
        }

        void radioOut_Click(object sender, EventArgs e)
        {
            if (!radioOut.Checked)
            {
                radioOut.Checked = true;
            }
        }

        /// <summary>
        /// guid is used directly; when it is blank the GUID is taken from binding
        /// instead.
        /// </summary>
        void FillComboBoxBinding(string guid, string binding)
        {
            // The DataSource is detached before Items.Clear, because WinForms does not allow Items
            // to be changed while a DataSource is set.
            comboBoxVar.DataSource = null;
            comboBoxVar.Items.Clear();
            string gid = !string.IsNullOrWhiteSpace(guid) ? guid : ParamData.GetDataGUID(binding);
            if (!string.IsNullOrWhiteSpace(gid))
            {
                List<ParamData> pmList = ParamData.GetDataListFromGUId(gid);
                // An empty list for the "DT" GUID gets one entry named "pa" so that there is still
                // something to pick. It is built with the project's exe path when the main window
                // exists, and with the application's base directory otherwise, and its type is
                // then set to ushort.
                if (pmList.Count == 0  && "DT".Equals(gid))
                {
                    ParamData pm = new ParamData(-1, typeof(double), MainForm.Instance != null ? MainForm.Instance.RealProjectExePath : AppDomain.CurrentDomain.BaseDirectory);
                    pm.VarName = "pa";
                    pm.DataType = typeof(ushort);
                    pmList.Add(pm);
                }
                comboBoxVar.DataSource = pmList;
                comboBoxVar.DisplayMember = "StrView";
                // The bound variable is preselected, else the first entry; an empty list leaves
                // nothing selected, which btnOk_Click then rejects.
                comboBoxVar.SelectedIndex = pmList.Count > 0 ? Math.Max(0, pmList.FindIndex(p => string.Concat(p.VarName, ".", p.GUId) == binding)) : -1;
            }
            else
            {
                // A blank GUID leaves the list empty and nothing selected, so OK is refused.
                comboBoxVar.SelectedIndex = -1;
            }
        }
    }
}
