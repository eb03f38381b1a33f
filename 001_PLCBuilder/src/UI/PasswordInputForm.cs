/*
 * A password dialog with a text box and OK and Cancel buttons. The public password field is the
 * value a caller reads from the form. The constructor builds the controls and DPI-scales the form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 输入密码窗口。
    /// </summary>
    public class PasswordInputForm : System.Windows.Forms.Form
    {
        /// <summary>密码。</summary>
        public string password;
        /// <summary>
        /// The designer container whose children Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox txtPassword;
        private Button btnOk;
        private Button btnCancel;
        /// <summary>
        /// 构造函数。
        /// </summary>
        public PasswordInputForm()
        {
            //
            // Windows Form Designer 支持所必需的
            //
            InitializeComponent();
            // Runs after InitializeComponent, so it scales the form as the designer code left it.
            UIRes.AdjustDpiSize_Form(this);
        }

        /// <summary>
        /// 确定。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOk_Click(object sender, EventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // The child components are freed only on an explicit Dispose, not from the finalizer
            // path. The base form is disposed in either case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
        }
        #endregion
    }
}
