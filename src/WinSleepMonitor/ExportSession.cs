using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Busy scope around an export: the owner shows the wait cursor, and is also disabled when
    /// asked, until Finish restores it.
    /// </summary>
    internal class ExportSession
    {
        private readonly Form owner;

        private readonly Cursor previousCursor;

        private readonly bool disabledOwner;

        internal ExportSession(Form owner, bool disableOwner)
        {
            this.owner = owner;
            previousCursor = owner.Cursor;
            disabledOwner = disableOwner && owner.Enabled;
            owner.Cursor = Cursors.WaitCursor;
            if (disabledOwner)
            {
                owner.Enabled = false;
            }
        }

        internal void Finish()
        {
            if (disabledOwner)
            {
                owner.Enabled = true;
            }

            owner.Cursor = previousCursor;
        }
    }
}
