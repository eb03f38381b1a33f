/*
 * Dialog for one monitored register. The constructor lists every RegType except None and
 * preselects the given ParamData, or D, address 0 and 字 when none is given. 确定 builds a new
 * ParamData from the controls and leaves the one passed in untouched. 清除 sets the result to null.
 * 取消 keeps the ParamData that was passed in.
 */
using System;
using System.Windows.Forms;
using MotionController;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 监视变量设置：选择寄存器、地址和数据类型。
    /// OK with 清除 gives no ParamData, which clears the row.
    /// </summary>
    public class ParamDataConfig : Form
    {
        /// <summary>
        /// Parallel to dataTypeNames: index 1 pairs short with 字, which is also the default type.
        /// </summary>
        static readonly Type[] dataTypes = new Type[] { typeof(bool), typeof(short), typeof(int), typeof(float) };
        static readonly string[] dataTypeNames = new string[] { "位", "字", "双字", "浮点数" };

        ParamData paramData;

        private TableLayoutPanel tableLayoutPanel;
        private Label lblReg;
        private ComboBox cbReg;
        private Label lblAddress;
        private NumericUpDown numAddress;
        private Label lblType;
        private ComboBox cbType;
        private FlowLayoutPanel pnlButtons;
        private Button btnOK;
        private Button btnClear;
        private Button btnCancel;

        public ParamDataConfig(ParamData pd)
        {
            InitializeComponent();
            foreach (RegType r in Enum.GetValues(typeof(RegType)))
            {
                if (r != RegType.None)
                    cbReg.Items.Add(r);
            }
            cbType.Items.AddRange(dataTypeNames);

            paramData = pd;
            // A register not in the list, such as None, leaves no selection, so D is selected
            // instead.
            cbReg.SelectedItem = pd != null ? pd.reg1 : RegType.D;
            if (cbReg.SelectedIndex < 0)
                cbReg.SelectedItem = RegType.D;
            // A negative address shows as 0; the control accepts 0 to 65535.
            numAddress.Value = pd != null ? Math.Max(0, pd.add1) : 0;
            // A data type not found in dataTypes gives -1, which selects 字.
            int t = pd != null ? Array.IndexOf(dataTypes, pd.DataType) : -1;
            cbType.SelectedIndex = t < 0 ? 1 : t;
        }

        /// <summary>
        /// The register chosen, or null when the row is to be cleared.
        /// </summary>
        public ParamData ParamData
        {
            get
            {
                return paramData;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A new object is built here, so a cancelled dialog never alters the ParamData passed
            // in.
            paramData = new ParamData((int)numAddress.Value);
            paramData.reg1 = (RegType)cbReg.SelectedItem;
            paramData.DataType = dataTypes[cbType.SelectedIndex];
            DialogResult = DialogResult.OK;
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            paramData = null;
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.lblReg = new Label();
            this.cbReg = new ComboBox();
            this.lblAddress = new Label();
            this.numAddress = new NumericUpDown();
            this.lblType = new Label();
            this.cbType = new ComboBox();
            this.pnlButtons = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnClear = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).BeginInit();
            this.SuspendLayout();

            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Padding = new Padding(8);
            this.tableLayoutPanel.Controls.Add(this.lblReg, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.cbReg, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.lblAddress, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.numAddress, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.lblType, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.cbType, 1, 2);

            this.lblReg.Text = "寄存器";
            this.lblReg.AutoSize = true;
            this.cbReg.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbReg.Width = 160;
            this.cbReg.Name = "cbReg";
            this.lblAddress.Text = "地址";
            this.lblAddress.AutoSize = true;
            this.numAddress.Maximum = 65535;
            this.numAddress.Width = 160;
            this.numAddress.Name = "numAddress";
            this.lblType.Text = "数据类型";
            this.lblType.AutoSize = true;
            this.cbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbType.Width = 160;
            this.cbType.Name = "cbType";

            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            this.pnlButtons.Height = 36;
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnClear);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnClear.Text = "清除";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 150);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.pnlButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "监视变量";
            ((System.ComponentModel.ISupportInitialize)(this.numAddress)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
