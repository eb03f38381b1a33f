/*
 * A dialog for choosing what to monitor, where getRadio and setRadio translate between the six
 * radio buttons R, D, X, Y, M and T and a MonitorType plus MonitorFormat pair. R, X, Y and M each
 * map to their own type and keep Byte format. D and T both map to PLCRegister and differ only in
 * format, DoubleWord for D and Word for T. The constructor builds the controls and then DPI-scales
 * the form.
 */
using System;
using PLCBuilder.Doc;
using PLCBuilder.UI.Ctl;

namespace PLCBuilder.UI
{
    /// <summary>
    /// Form for monitor parameters dialog.
    /// </summary>
    public class MonitorParamForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblVarName;
        private System.Windows.Forms.TextBox txtVarName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbCD;
        private System.Windows.Forms.RadioButton rbLR;
        private System.Windows.Forms.RadioButton rbPLC;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button Close;
        private System.Windows.Forms.RadioButton rbD;
        private System.Windows.Forms.RadioButton rbR;
        private System.Windows.Forms.RadioButton rbX;
        private System.Windows.Forms.RadioButton rbY;
        private System.Windows.Forms.RadioButton rbM;
        private System.Windows.Forms.RadioButton rbT;
        private MonitorParam param;
        /// <summary>
        /// Initializes a new instance of the <see cref="MonitorParamForm"/> class.
        /// </summary>
        public MonitorParamForm()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so it scales the form as the designer code left it.
            UIRes.AdjustDpiSize_Form(this);
        }

        /// <summary>
        /// Gets or sets the param.
        /// </summary>
        /// <value>The param.</value>
        public MonitorParam Param
        {
            get
            {

                return null;
            }
            set
            {
            }
        }

        MonitorParam makeNewParam()
        {
            return null;
        }

        public int MonitorCount
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Begins from the Register/Byte default and tests the buttons in order, so if several were
        /// checked the last one tested would win. rbCD, rbLR and rbPLC are never read here.
        /// </summary>
        void getRadio(ref MonitorType monitorType, ref MonitorFormat format)
        {
            // These defaults stand when none of the six buttons is checked. For example, with only
            // rbPLC checked the result is Register/Byte.
            monitorType = MonitorType.Register;
            format = MonitorFormat.Byte;
            // Only repeats the default, so R keeps Byte format, as do X, Y and M below.
            if (rbR.Checked) monitorType = MonitorType.Register;
            if (rbD.Checked)
            {
                monitorType = MonitorType.PLCRegister;
                format = MonitorFormat.DoubleWord;
            }
            if (rbX.Checked) monitorType = MonitorType.Input;
            if (rbY.Checked) monitorType = MonitorType.Output;
            if (rbM.Checked) monitorType = MonitorType.Memory;
            if (rbT.Checked)
            {
                monitorType = MonitorType.PLCRegister;
                format = MonitorFormat.Word;
            }
        }

        /// <summary>
        /// The inverse of getRadio. A pair it produced checks the same button again, so D gives
        /// PLCRegister/DoubleWord, which selects rbD.
        /// </summary>
        void setRadio(MonitorType monitorType, MonitorFormat format)
        {
            switch (monitorType)
            {
                case MonitorType.Register:
                    rbR.Checked = true;
                    break;
                case MonitorType.PLCRegister:
                    // A PLCRegister with any format other than DoubleWord or Word checks no
                    // button.
                    switch (format)
                    {
                        case MonitorFormat.DoubleWord:
                            rbD.Checked = true;
                            break;
                        case MonitorFormat.Word:
                            rbT.Checked = true;
                            break;
                    }
                    break;
                case MonitorType.Input:
                    rbX.Checked = true;
                    break;
                case MonitorType.Output:
                    rbY.Checked = true;
                    break;
                case MonitorType.Memory:
                    rbM.Checked = true;
                    break;
                // Any other type leaves the radio buttons as they are.
                default:
                    break;
            }
        }

        private void vertScrollBarMonitorList_ValueChanged(object sender, EventArgs e)
        {

        }

        private void btnOK_Click(object sender, EventArgs e)
        {

        }

        bool Validate(ref string errMsg)
        {
            return true;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The child components are released only on an explicit Dispose, not from the
            // finalizer path, before the base form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
