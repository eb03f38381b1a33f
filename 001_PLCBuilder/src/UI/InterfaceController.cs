namespace PLCBuilder.UI
{
    /// <summary>
    /// Shows and hides the main window's tool windows; the monitor windows are kept while hidden.
    /// </summary>
    public class InterfaceController
    {
        readonly MainForm main;
        FreeMonitorForm activeMonitor;

        public InterfaceController(MainForm main)
        {
            this.main = main;
        }

        /// <summary>
        /// Makes the window the active monitor, showing it first when it is hidden.
        /// </summary>
        public void ActivateMonitorEditor(FreeMonitorForm frm)
        {
            activeMonitor = frm;
            if (!frm.Visible)
                frm.Show(main);
        }

        /// <summary>
        /// Hides the window; it keeps its rows and comes back with ActivateMonitorEditor.
        /// </summary>
        public void CloseMonitorEditor(FreeMonitorForm frm)
        {
            if (activeMonitor == frm)
                activeMonitor = null;
            ((System.Windows.Forms.Form)frm).Hide();
        }
    }
}
