using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Enables or disables a whole window, for example while the system suspends or resumes.
    /// </summary>
    internal static class FormEnabler
    {
        internal static void SetEnabled(Form form, bool enabled)
        {
            if (!form.IsDisposed)
            {
                form.Enabled = enabled;
            }
        }
    }
}
