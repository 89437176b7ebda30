using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Sets tooltips whose text changes at run time; an empty text removes the tip.
    /// </summary>
    internal static class TooltipHelper
    {
        internal static void SetToolTip(ToolTip toolTip, Control control, string text)
        {
            if (toolTip.GetToolTip(control) != text)
            {
                toolTip.SetToolTip(control, text);
            }
        }
    }
}
