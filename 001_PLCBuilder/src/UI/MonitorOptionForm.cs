/*
 * A Dialog subclass that only sets its title to 监视设置.
 */
namespace PLCBuilder.UI
{
    /// <summary>
    /// 监视设置。
    /// </summary>
    public class MonitorOptionForm : Dialog
    {
        public MonitorOptionForm()
        {
            this.Text = "监视设置";
        }
    }
}
