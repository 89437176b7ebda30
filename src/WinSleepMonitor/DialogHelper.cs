using System;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Message boxes, UI-thread marshalling and layout helpers shared by the windows.
    /// </summary>
    internal static class DialogHelper
    {
        /// <summary>
        /// Runs the action on the control's UI thread: queued with BeginInvoke when called from
        /// another thread, run at once otherwise; dropped when the control is gone.
        /// </summary>
        internal static void InvokeOnUiThread(Control control, Action action)
        {
            if (control == null || control.IsDisposed || control.Disposing)
            {
                return;
            }
            if (control.InvokeRequired)
            {
                try
                {
                    control.BeginInvoke(action);
                }
                catch (InvalidOperationException)
                {
                    // The handle went away between the check and the call.
                }
            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// Runs the action once when the form has closed.
        /// </summary>
        internal static void WhenClosed(Form form, Action action)
        {
            form.FormClosed += (sender, e) => action();
        }

        internal static bool Confirm(IWin32Window owner, string text)
        {
            return MessageBox.Show(owner, text, string.Empty, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        internal static void ShowWarning(IWin32Window owner, string text, string caption)
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        internal static void ShowInformation(IWin32Window owner, string text, string caption)
        {
            MessageBox.Show(owner, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        internal static void SuspendDrawing(Control control)
        {
            control.SuspendLayout();
        }

        internal static void ResumeDrawing(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }

        /// <summary>
        /// True while the pane still starts inside the form's client area with at least its
        /// minimum height; false tells the caller to make room for it.
        /// </summary>
        internal static bool CheckResizingOverflow(Form form, Control pane)
        {
            return pane.Top < form.ClientSize.Height && pane.Height >= Math.Max(1, pane.MinimumSize.Height);
        }
    }
}
