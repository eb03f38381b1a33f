/*
 * Reapplies each open form's localized resources to the form and to its direct child controls,
 * matched by control name. Controls nested inside containers are not visited.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Language
{
    /// <summary>
    /// 按当前语言刷新所有已打开窗体的文字
    /// </summary>
    public class ResourceUpdate
    {
        public void UpdateAllFormsText()
        {
            foreach (Form form in Application.OpenForms)
            {
                ComponentResourceManager resources = new ComponentResourceManager(form.GetType());
                resources.ApplyResources(form, "$this");
                foreach (Control control in form.Controls)
                {
                    resources.ApplyResources(control, control.Name);
                }
            }
        }
    }
}
