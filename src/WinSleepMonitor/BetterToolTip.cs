using System.ComponentModel;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// The tooltip component the panels and dialogs place in their designer container.
    /// </summary>
    internal class BetterToolTip : ToolTip
    {
        public BetterToolTip(IContainer container) : base(container)
        {
        }
    }
}
