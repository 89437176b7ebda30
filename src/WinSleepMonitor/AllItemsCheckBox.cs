using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Three-state "all items" box over a checked list: checked when every item is, unchecked
    /// when none is, indeterminate otherwise. A click does not cycle the state itself;
    /// ScheduleController sets it after checking or clearing the items.
    /// </summary>
    internal class AllItemsCheckBox : CheckBox
    {
        public AllItemsCheckBox()
        {
            AutoCheck = false;
        }
    }
}
