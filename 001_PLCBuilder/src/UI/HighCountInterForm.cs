/*
 * A modal dialog edits the input/output type and the exchange-buffer variable binding of a
 * HighCountInterNode. The constructor reads the node's InterType and StrVarBind, fills the
 * variable list through FillComboBoxBinding, and shows either that list (input) or a text box laid
 * over it (output). btnOk_Click writes the type and the binding back as VarName, a dot and GUId,
 * and closes with OK. Cancel closes without changing the node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    public partial class HighCountInterForm : Form
    {
        /// <summary>
        /// The node being edited; only btnOk_Click writes to it.
        /// </summary>
        HighCountInterNode HChannel;
        public HighCountInterForm(HighCountInterNode node)
        {
            InitializeComponent();

            HChannel = node;
            // Any InterType other than "InVar" counts as output.
            bool isInVar = HChannel.InterType == "InVar";
            radioIn.Checked = isInVar;
            radioOut.Checked = !isInVar;
            // The text box sits exactly where the list is, so the two swap in place.
            textBoxVar.Left = comboBoxVar.Left;
            textBoxVar.Top = comboBoxVar.Top;
            comboBoxVar.Visible = isInVar;
            textBoxVar.Visible = !isInVar;


            // A table-column binding fills the list from the table's Name with nothing
            // preselected; any other binding passes its parsed GUID and itself so its variable can
            // be preselected.
            ParamData tableData = ParamData.GetTableColumnBindingParam(node.StrVarBind);
            if(tableData != null)
            {
                FillComboBoxBinding(tableData.Name, null);
            }
            else
            {
                FillComboBoxBinding(ParamData.GetDataGUID(node.StrVarBind), node.StrVarBind);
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
            // Empty when no entry is selected.
            string strv = comboBoxVar.Text;
            if (string.IsNullOrWhiteSpace(strv))
            {
                MessageBox.Show("未绑定缓冲区，请先选择一个变量～");
                return;
            }
            // Only "InVar" or "OutVar" is stored.
            HChannel.InterType = radioIn.Checked ? "InVar" : "OutVar";
            ParamData pm = comboBoxVar.SelectedItem as ParamData;
            // Stored in the same VarName-dot-GUId form that FillComboBoxBinding compares against
            // on the next open.
            HChannel.StrVarBind = string.Concat(pm.VarName, ".", pm.GUId);
            // DialogResult is set before Close so ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        void HighCountInterForm_Load(object sender, EventArgs e)
        {
            if (System.Globalization.CultureInfo.CurrentUICulture.Name == "zh-CN")
            {
                this.Text = "高速计数扩展模块交换缓冲区定义";
                this.groupBoxInOut.Text = "输入和输出";
                this.radioIn.Text = "输入";
                this.radioOut.Text = "输出";
                this.labelVar.Text = "交换缓冲区变量";
                this.btnCancel.Text = "取消";
                this.btnOk.Text = "确定";
            }
        }

        /// <summary>
        /// Moves the list onto the text box's spot and shows it instead of the text box.
        /// </summary>
        void radioIn_CheckedChanged(object sender, EventArgs e)
        {
            comboBoxVar.Left = textBoxVar.Left;
            comboBoxVar.Top = textBoxVar.Top;
            comboBoxVar.Visible = true;
            textBoxVar.Visible = false;
        }

        /// <summary>
        /// Moves the text box onto the list's spot and shows it instead of the list.
        /// </summary>
        void radioOut_CheckedChanged(object sender, EventArgs e)
        {
            textBoxVar.Left = comboBoxVar.Left;
            textBoxVar.Top = comboBoxVar.Top;
            textBoxVar.Visible = true;
            comboBoxVar.Visible = false;
        }

        /// <summary>
        /// A click always leaves the button checked; a state change raises CheckedChanged.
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
        /// guid is used directly; when blank, the GUID comes from binding instead.
        /// </summary>
        void FillComboBoxBinding(string guid, string binding)
        {
            // Detaching the DataSource first is needed, since Items cannot be changed while a
            // DataSource is bound.
            comboBoxVar.DataSource = null;
            comboBoxVar.Items.Clear();
            string gid = !string.IsNullOrWhiteSpace(guid) ? guid : ParamData.GetDataGUID(binding);
            if (!string.IsNullOrWhiteSpace(gid))
            {
                List<ParamData> pmList = ParamData.GetDataListFromGUId(gid);
                // An empty "DT" list gets one ushort entry named "pa", built with the project exe
                // path or, without a main window, the application's base directory.
                if (pmList.Count == 0 && "DT".Equals(gid))
                {
                    ParamData pm = new ParamData(-1, typeof(double), MainForm.Instance != null ? MainForm.Instance.RealProjectExePath : AppDomain.CurrentDomain.BaseDirectory);
                    pm.VarName = "pa";
                    pm.DataType = typeof(ushort);
                    pmList.Add(pm);
                }
                comboBoxVar.DataSource = pmList;
                comboBoxVar.DisplayMember = "StrView";
                // Preselects the bound variable, else the first entry, or nothing when the list is
                // empty, which OK then rejects.
                comboBoxVar.SelectedIndex = pmList.Count > 0 ? Math.Max(0, pmList.FindIndex(p => string.Concat(p.VarName, ".", p.GUId) == binding)) : -1;
            }
            else
            {
                // With no GUID the list stays empty and nothing is selected, so OK shows the
                // message.
                comboBoxVar.SelectedIndex = -1;
            }
        }
    }
}
