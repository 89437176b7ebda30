namespace WinSleepMonitor
{
    /// <summary>
    /// Re-entry guard: set while code changes controls itself, so their change handlers can tell
    /// programmatic changes from user edits.
    /// </summary>
    internal class BusyFlag
    {
        private bool busy;

        internal void SetBusy(bool value)
        {
            busy = value;
        }

        internal bool IsBusy()
        {
            return busy;
        }
    }
}
