namespace PLCBuilder.UI
{
    /// <summary>
    /// Runs or suspends the simulator's task on request of the windows.
    /// </summary>
    public class MainStateService
    {
        readonly MainForm main;

        public MainStateService(MainForm main)
        {
            this.main = main;
        }

        public void RunRequest()
        {
            if (main.SimulatorIsOpened && main.Simulator.StartThreadTask())
                main.RuntimeDebugIsSuspended = false;
        }

        public void SuspendRequest()
        {
            if (main.SimulatorIsOpened)
                main.Simulator.StopThreadTask();
            main.RuntimeDebugIsSuspended = true;
        }
    }
}
