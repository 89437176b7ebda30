using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Fixed-size label (AutoSize stays off) for texts that change at run time, so the layout
    /// around it stays put.
    /// </summary>
    internal class StableLabel : Label
    {
    }
}
