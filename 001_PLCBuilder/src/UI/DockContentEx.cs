namespace PLCBuilder.UI {
    using WeifenLuo.WinFormsUI.Docking;

    /// <summary>
    /// Base of the program's own dockable windows (editors and panes).
    /// </summary>
    public class DockContentEx : DockContent {
    }
}
