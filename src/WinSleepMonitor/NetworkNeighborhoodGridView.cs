/*
 * Lists names that resolve from this machine, and reports the one the user picks. StartScan
 * cancels any running scan, clears the rows and starts a background thread that carries its own
 * cancellation token. Scan takes the names from CandidateNames, drops repeats, resolves each one
 * and passes hits to AddRow. AddRow posts each row to the UI thread and drops it there if that
 * scan was cancelled in the meantime. Clicks, double-clicks and focused current-cell moves read
 * the name column and raise HostSelected. Dispose cancels the scan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// The computer name picked in a NetworkNeighborhoodGridView.
    /// </summary>
    internal class HostSelectedEventArgs : EventArgs
    {
        private readonly string name;

        internal HostSelectedEventArgs(string name)
        {
            this.name = name;
        }

        internal string GetName()
        {
            return name;
        }
    }

    /// <summary>
    /// Lists computer names that resolve from this machine: its own name, localhost and the names
    /// of the hosts file. Nothing is sent on the network; the names are resolved on a background
    /// thread and rows are added on the UI thread. Picking a row raises HostSelected.
    /// </summary>
    internal class NetworkNeighborhoodGridView : DataGridView
    {
        private const int NameColumn = 0;

        private event EventHandler<HostSelectedEventArgs> HostSelected;
        /// <summary>
        /// Source of the running scan's token, or null when no scan runs; each scan thread keeps
        /// its own token, so replacing this field never changes a running thread's token.
        /// </summary>
        private CancellationTokenSource scan;

        /// <summary>
        /// Sets up the name and address columns.
        /// </summary>
        internal void SetupColumns()
        {
            ReadOnly = true;
            Columns.Clear();
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = StringTable.cma(), AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = StringTable.cmc(), Width = 90 });
        }

        internal void Subscribe(EventHandler<HostSelectedEventArgs> handler)
        {
            HostSelected += handler;
        }

        /// <summary>
        /// Starts a new scan, stopping the one still running; the rows of the last scan go.
        /// </summary>
        internal void StartScan()
        {
            // The old thread's token is cancelled before the rows are cleared, so rows it has
            // already posted are dropped by the check in AddRow instead of mixing with the new
            // scan.
            StopScan();
            Rows.Clear();
            // The local copy is what the lambda captures, so this thread keeps this token even
            // after a later StartScan replaces the field.
            CancellationTokenSource current = new CancellationTokenSource();
            scan = current;
            Thread thread = new Thread(() => Scan(current.Token));
            // A background thread does not keep the process alive if the window closes mid-scan.
            thread.IsBackground = true;
            thread.Start();
        }

        internal void StopScan()
        {
            if (scan != null)
            {
                scan.Cancel();
                scan = null;
            }
        }

        internal void SetBackColor(Color color)
        {
            BackgroundColor = color;
        }

        private void Scan(CancellationToken token)
        {
            // Case-insensitive, so "LOCALHOST" from the hosts file after the built-in "localhost"
            // is resolved only once.
            HashSet<string> seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (string name in CandidateNames())
            {
                if (token.IsCancellationRequested)
                {
                    return;
                }
                if (!seen.Add(name))
                {
                    continue;
                }
                try
                {
                    // This blocks until the resolver answers, which is why Scan runs off the UI
                    // thread; only the first address in resolver order is shown.
                    IPAddress[] addresses = Dns.GetHostAddresses(name);
                    if (addresses.Length > 0)
                    {
                        AddRow(token, name, addresses[0].ToString());
                    }
                }
                catch (Exception)
                {
                    // A name that does not resolve is not listed.
                }
            }
        }

        private static List<string> CandidateNames()
        {
            List<string> names = new List<string> { Dns.GetHostName(), Environment.MachineName, "localhost" };
            // On Windows NT this is the system directory's drivers\etc\hosts; elsewhere
            // /etc/hosts.
            string hosts = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? Path.Combine(Environment.SystemDirectory, "drivers", "etc", "hosts")
                : "/etc/hosts";
            try
            {
                foreach (string line in File.ReadAllLines(hosts))
                {
                    int comment = line.IndexOf('#');
                    string[] parts = (comment >= 0 ? line.Substring(0, comment) : line).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    // Starts at 1 because the first field of a hosts line is the address, not a
                    // name.
                    for (int i = 1; i < parts.Length; i++)
                    {
                        names.Add(parts[i]);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
            return names;
        }

        private void AddRow(CancellationToken token, string name, string address)
        {
            try
            {
                // BeginInvoke needs a window handle, so a row found before the handle exists or
                // after disposal is not shown.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(new Action(() =>
                    {
                        // Checked again on the UI thread, because StartScan may have cleared the
                        // rows after this row was posted.
                        if (!token.IsCancellationRequested)
                        {
                            Rows.Add(name, address);
                        }
                    }));
                }
            }
            catch (InvalidOperationException)
            {
                // The grid was closed meanwhile.
            }
        }

        private void RaiseHostSelected(int row)
        {
            // A header row (-1) or no subscribers raises nothing.
            if (row >= 0 && row < Rows.Count && HostSelected != null)
            {
                HostSelected(this, new HostSelectedEventArgs((string)Rows[row].Cells[NameColumn].Value));
            }
        }

        protected override void OnCellClick(DataGridViewCellEventArgs e)
        {
            base.OnCellClick(e);
            RaiseHostSelected(e.RowIndex);
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            RaiseHostSelected(e.RowIndex);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            // Only while the grid has focus, so current-cell changes the user did not make, such
            // as the first row being added during a scan, don't report a pick.
            if (Focused && CurrentCell != null)
            {
                RaiseHostSelected(CurrentCell.RowIndex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The scan is cancelled first, so rows the thread posts later are dropped.
            StopScan();
            base.Dispose(disposing);
        }
    }
}
