using System.Collections.Generic;
using System.Windows.Forms;
using PLCBuilder.Doc;

namespace PLCBuilder.UI
{
    /// <summary>
    /// 监视实时绘图器：the monitor window hands it its rows and its slot number.
    /// </summary>
    public class FreePlotForm : Form
    {
        public static FreePlotForm Instance;

        /// <summary>
        /// Set when the records must be read again.
        /// </summary>
        public static bool RecordChanged;

        /// <summary>
        /// Set when the chart settings must be read again.
        /// </summary>
        public static bool ChartInfoChanged;

        /// <summary>
        /// Slot of the monitor window that feeds the plot.
        /// </summary>
        public static int MonitorIndex;

        public static List<MonitorParam> ChartInfoInstance;

        public FreePlotForm()
        {
            this.Text = "监视实时绘图器";
        }
    }
}
