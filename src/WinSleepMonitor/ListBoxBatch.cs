using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Brackets a refill of a checked list box so it repaints once at the end.
    /// </summary>
    internal static class ListBoxBatch
    {
        internal static void Begin(CheckedListBox listBox)
        {
            listBox.BeginUpdate();
        }

        internal static void End(CheckedListBox listBox)
        {
            listBox.EndUpdate();
        }
    }
}
