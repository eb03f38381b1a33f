/*
 * A Windows Forms dialog for downloading a PLC program. It carries the download options and a set
 * of progress, status, button and option-checkbox controls. The constructor builds the controls,
 * then picks a firmware start address from the configured device type and stores the safe-download
 * flag and execution mode. Dispose releases the components container before handing off to the
 * base Form. The constructor's state is fixed for the dialog's lifetime, because the address field
 * is readonly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PLCBuilder.Doc;
using MotionController;
using MotionController.firmware;
using MotionController.Device;
using System.IO;
using static PLCBuilder.Doc.CodeBuildTool;
using System.Threading;
using PLCBuilder.Doc.Data;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 下载程序窗体。
    /// </summary>
    public class DownLoadForm : Form
    {
        private bool m_bCancel;
        /// <summary>
        /// 下载模式。
        /// </summary>
        private ExecMode m_mode;
        /// <summary>
        /// 进度值。
        /// </summary>
        private int m_iProgress;

        private string m_strWarning;
        /// <summary>
        /// 是否安全下载。
        /// </summary>
        private bool m_bSafeDown;
        /// <summary>
        /// 是否仅当前仅选择下载
        /// </summary>
        private bool m_isCurSel;

        /// <summary>
        /// Being readonly, this can only change inside the constructor. The initializer value 0 is
        /// always replaced there, because the switch below has a default branch, so every device
        /// type assigns it.
        /// </summary>
        private readonly int m_iPersonFirmwareStartAddress = 0;

        /// <summary>
        /// This is the container that Dispose releases. It stays null unless something assigns it,
        /// which is why Dispose checks it before use.
        /// </summary>
        private IContainer m_components;
        private TableLayoutPanel m_tableLayoutPanel;
        private Label m_lblStatus;
        private ProgressBar m_progressBar;
        private BackgroundWorker m_backgroundWorker;
        private Button m_btnDownload;
        private Button m_btnCancel;
        private GroupBox m_grpOptions;
        private CheckBox m_chkOption1;
        private CheckBox m_chkOption2;
        private CheckBox m_chkOption3;
        private CheckBox m_chkOption4;
        private CheckBox m_chkOption5;
        private CheckBox m_chkOption6;
        private CheckBox m_chkOption7;
        private CheckBox m_chkOption8;
        private CheckBox m_chkOption9;

        /// <summary>
        /// safeDown and mode are stored unchanged. The start address is derived from the global
        /// FirmwareConfigInfo.DevType rather than from a parameter, so it reflects the
        /// configuration at the moment the form is constructed.
        /// </summary>
        public DownLoadForm(bool safeDown, ExecMode mode)
        {

            InitializeComponent();

            // EtherCAT slave and FireWire devices share one branch and start at 0. Every other
            // device type, including any value not listed here, falls to default and gets 0x2000.
            // For example, an EtherCAT slave yields 0, while any other type yields 0x2000 (8192).
            switch (FirmwareConfigInfo.DevType)
            {
                case DeviceType.TypeEtherCAT_Slave:
                case DeviceType.TypeFireWire:
                    m_iPersonFirmwareStartAddress = 0;
                    break;
                default:
                    m_iPersonFirmwareStartAddress = 0x2000;
                    break;
            }

            // These are plain copies of the arguments, with no validation.
            this.m_bSafeDown = safeDown;
            m_mode = mode;
        }

        int ShowDownFlags(int flags)
        {
            return  0;
        }

        void UpdateWarning(string text)
        {
            return;
        }

        bool save5T(int plc, int vm, int fm)
        {                 
            return  true;
        }

        private void updateCode(BinaryWriter bw,byte[] data, ref int nByteCount)
        {           
            return;
        }

        /// <summary>
        /// 下载PLC程序。
        /// </summary>
        private bool DownloadCode(string version, PLC plc,
            PLCProp[] pLCProp, DownNodeByVersion[] downNodeVersion, DownloadData[] downData)
        {
            return  true;
        }

        /// <summary>
        /// 下载PLC程序状态表。
        /// </summary>
        private bool DownloadWatchTable(BinaryWriter bw, PLC plc, PLCProp pLCProp
                , DownNodeByVersion downNodeVersion, DownloadData downData
                , int OUTPUT_ADDR, int INPUT_ADDR, ref int  nByteCount)
        {
            return true;
        }

        /// <summary>
        /// 调零。
        /// </summary>
        private void AdjustZero(MotionDevice motionDevice, PLCProp pLCProp)
        {
            return;
        }

        /// <summary>
        /// 下载插件。
        /// </summary>
        private bool DownloadPlug(MotionDevice motionDevice, PLC plc, PLCProp pLCProp, DownNodeByVersion downNodeByVersion, DownloadData downData)
        {
            return true;
        }

        private bool DownloadCode(BuildHelper bh, PLC plc, MotionDevice motionDevice, DownNodeByVersion downNodeVersion, PLCProp pLCProp
            ,int[] INPUT_EX_ADDR, int[] OUTPUT_EX_ADDR, BuildMode buildMode, ref DownloadData downData, ref int capability)
        {
            return  true;
        }

        /// <summary>
        /// 计算MD5
        /// </summary>
        string CalculateMD5Hash(byte[] data)
        {
            return  null;
        }

        private void DoMotion(string str, AutoResetEvent downMotioningEvent)
        {
            return;
        }

        /// <summary>
        /// 后台工作者处理事件。
        /// </summary>
        private void OnDoWork(object sender, DoWorkEventArgs e)
        {
            return;
        }

        private void OnReportProgress(object sender,
                ProgressChangedEventArgs e)
        {
            return;
        }

        private void Start()
        {
            return;
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            return;
        }

        private void OnLoad(object sender, EventArgs e)
        {
            return;
        }

        private void OnRunWorkerCompleted(object sender,
                RunWorkerCompletedEventArgs e)
        {
            return;
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            return;
        }

        private void OnDownLoadAllToAllClick(object sender, EventArgs e)
        {
            return;
        }

        private void OnPersonDownLoadClick(object sender, EventArgs e)
        {
            return;
        }

        private void OncmpErrChecked(object sender, EventArgs e) 
        {
            return;
        }

        /// <summary>
        /// 释放资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only when disposing is true, as in a Dispose() call.
            // On a finalizer path they are left alone, because the objects they refer to may
            // already have been finalized.
            if (disposing)
            {
                if (m_components != null)
                    m_components.Dispose();
            }
            // The base call runs on both paths, so the Form still releases its own window
            // resources even when disposing is false or no container was created.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 初始化窗体控件。
        /// </summary>
        private void InitializeComponent()
        {
            return;
        }
    }
}
