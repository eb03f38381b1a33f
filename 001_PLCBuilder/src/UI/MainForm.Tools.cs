/*
 * Builds the 工具 menu of the main window and the handlers behind its items. Most items open a modal
 * dialog that is disposed when it closes. 扫描模块 and 梯形图指令 reuse single tool windows through
 * ShowToolWindow, and 指令表 is handed to HostEnvironment. Only the register-map handler sets
 * IsDocumentModified, and only on OK.
 */
using System;
using System.Windows.Forms;
using PLCBuilder.Doc;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 主窗口的“工具”菜单：计算器、寄存器映射、指令帮助与面板、扫描模块、PLC参数、密码、加密与授权
    /// </summary>
    public partial class MainForm
    {
        private ToolStripMenuItem menuTools;

        /// <summary>
        /// 当前主窗口（状态栏等由它提供）
        /// </summary>
        public MainForm CurrentMainForm
        {
            get { return this; }
        }

        /// <summary>
        /// Appends 工具 after the menus already present. The constructor calls this before
        /// InitMonitor, so 工具 comes before 监控.
        /// </summary>
        private void InitToolsMenu()
        {
            menuTools = new ToolStripMenuItem("工具");
            menuTools.DropDownItems.Add("Modbus指令计算", null, OnModbusCalc);
            menuTools.DropDownItems.Add("寄存器映射", null, OnRegMapConfig);
            menuTools.DropDownItems.Add("扫描模块", null, OnScanModules);
            menuTools.DropDownItems.Add(new ToolStripSeparator());
            menuTools.DropDownItems.Add("指令表", null, OnInstructList);
            menuTools.DropDownItems.Add("梯形图指令", null, OnLadHelp);
            menuTools.DropDownItems.Add("指令帮助", null, OnInstructHelp);
            menuTools.DropDownItems.Add(new ToolStripSeparator());
            menuTools.DropDownItems.Add("PLC参数", null, OnPLCParam);
            menuTools.DropDownItems.Add("密码设置", null, OnPassword);
            menuTools.DropDownItems.Add("输入密码", null, OnPasswordInput);
            menuTools.DropDownItems.Add("程序加密", null, OnEncryCode);
            menuTools.DropDownItems.Add("软件授权", null, OnGrant);
            menuMain.Items.Add(menuTools);
        }

        private void OnModbusCalc(object sender, EventArgs e)
        {
            using (ModbusCalcForm form = new ModbusCalcForm())
                form.ShowDialog(this);
        }

        private void OnRegMapConfig(object sender, EventArgs e)
        {
            // The dialog edits the current project's register maps. Only OK marks the project
            // modified; cancel leaves the flag alone.
            using (RegMapConfigForm form = new RegMapConfigForm(BuildHelper.Instance.PLC.RegMaps))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                    IsDocumentModified = true;
            }
        }

        private void OnScanModules(object sender, EventArgs e)
        {
            ShowToolWindow(ScanModulesForm.Instance);
        }

        private void OnInstructList(object sender, EventArgs e)
        {
            HostEnvironment.Instance.ShowInstructList(this);
        }

        private void OnLadHelp(object sender, EventArgs e)
        {
            ShowToolWindow(LadHelpForm.Instance);
        }

        /// <summary>
        /// 指令帮助：确定后在状态栏显示组成的指令 "指令名,参数1,参数2…"
        /// </summary>
        private void OnInstructHelp(object sender, EventArgs e)
        {
            using (InstructHelpForm form = new InstructHelpForm(null))
            {
                // After OK the composed instruction only appears in the status bar; nothing is
                // inserted into a program.
                if (form.ShowDialog(this) == DialogResult.OK)
                    SetStatusText(form.GetInstruct());
            }
        }

        private void OnPLCParam(object sender, EventArgs e)
        {
            PLCParamForm form = new PLCParamForm();
            // The project's parameters are loaded into the form before it is shown.
            form.PLCParam2UI(BuildHelper.Instance.PLC);
            form.ShowDialog(this);
        }

        private void OnPassword(object sender, EventArgs e)
        {
            using (PasswordForm form = new PasswordForm())
                form.ShowDialog(this);
        }

        private void OnPasswordInput(object sender, EventArgs e)
        {
            using (PasswordInputForm form = new PasswordInputForm())
                form.ShowDialog(this);
        }

        private void OnEncryCode(object sender, EventArgs e)
        {
            using (EncryCodeForm form = new EncryCodeForm())
                form.ShowDialog(this);
        }

        private void OnGrant(object sender, EventArgs e)
        {
            // The grant dialog starts from the value that BuildHelper.ReadRegisterDownCode
            // returns.
            using (GrantForm form = new GrantForm(BuildHelper.Instance.ReadRegisterDownCode()))
                form.ShowDialog(this);
        }

        /// <summary>
        /// 停靠窗口作为主窗口的从属窗口显示（没有停靠主题）
        /// </summary>
        private void ShowToolWindow(Form form)
        {
            // A visible window is only brought to the front. A hidden one is shown as owned by the
            // main window, so it stays above that window and minimizes with it.
            if (form.Visible)
                form.Activate();
            else
                form.Show(this);
        }
    }
}
