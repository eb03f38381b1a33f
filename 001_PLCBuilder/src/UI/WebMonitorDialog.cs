using PLCBuilder.Doc;

namespace PLCBuilder.UI
{
    /// <summary>
    /// Web发布监视器变量：the rows to publish and the data size of the generated program.
    /// </summary>
    public class WebMonitorDialog : Dialog
    {
        MonitorParam[] monitorParams;
        int dataSize;

        public WebMonitorDialog(MonitorParam[] monitorParams, int dataSize)
        {
            this.monitorParams = monitorParams;
            this.dataSize = dataSize;
            this.Text = "Web发布监视器变量";
        }
    }
}
