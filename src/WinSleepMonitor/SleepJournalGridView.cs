/*
 * Shows one monitor session's power-state events and lets the user move through them. SetSession
 * must come first: ResetGrid and GetLatest read the session without a null check. ResetGrid copies
 * the activities under SessionLogger.RunLocked, keyed by the monitor name, and builds the rows
 * after the lock is released. Every row's Tag is its ActivityEntry. Navigation, export and details
 * all read that Tag, so they follow the grid's current sort order. OnCellFormatting colours rows
 * from the session settings on every repaint. A double-click passes a time range to the owner
 * form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// The sleep journal: one row per power-state event of the session (the row's Tag is its
    /// ActivityEntry), sortable, coloured by state when the journal colour setting is on. A
    /// double-click shows the event's span in the client view's graph.
    /// </summary>
    internal class SleepJournalGridView : DataGridView
    {
        private const int TimeColumn = 0;

        /// <summary>
        /// Null until SetSession; OnCellFormatting and OnCellDoubleClick test for that, other
        /// members do not.
        /// </summary>
        private MonitorSession session;
        private ClientViewForm owner;

        internal void SetSession(MonitorSession session, ClientViewForm owner)
        {
            this.session = session;
            this.owner = owner;
        }

        /// <summary>
        /// Refills the rows from the session's activities, read under the monitor's lock.
        /// </summary>
        internal void ResetGrid()
        {
            // Columns are created only on the first reset and kept afterwards; the time and text
            // columns get no header text here.
            if (Columns.Count == 0)
            {
                ReadOnly = true;
                Columns.Add(new DataGridViewTextBoxColumn { ValueType = typeof(DateTime), Width = 140 });
                Columns.Add(new DataGridViewTextBoxColumn { HeaderText = StringTable.PowerState(), Width = 100 });
                Columns.Add(new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            }
            List<ActivityEntry> entries = new List<ActivityEntry>();
            // The list is copied under the monitor's lock, and the rows are built from the copy,
            // so the lock is held only while copying.
            SessionLogger.RunLocked(session.Monitor.GetMonitorName(), () => entries.AddRange(session.Activities));
            Rows.Clear();
            foreach (ActivityEntry entry in entries)
            {
                DataGridViewRow row = new DataGridViewRow { Tag = entry };
                // The values must follow the column order: time, power state, text.
                row.CreateCells(this, entry.Time(), entry.GetPowerState().ToString(), entry.Text);
                Rows.Add(row);
            }
        }

        internal void ApplySettings()
        {
            ShowCellToolTips = SessionLogger.CurrentSettings.ShowToolTips;
            // Repainting runs OnCellFormatting again, which picks up a changed colour setting.
            Invalidate();
        }

        /// <summary>
        /// Writes one CSV line per event, in the grid's order: time, state and the quoted text.
        /// </summary>
        internal void Export(TextWriter writer, object state)
        {
            // Rows are written in display order, so a sorted grid exports in that sort.
            foreach (DataGridViewRow row in Rows)
            {
                ActivityEntry entry = (ActivityEntry)row.Tag;
                // Quotes are doubled for CSV: a text of say "hi" is written as "say ""hi""". The
                // time uses the invariant sortable "s" pattern (yyyy-MM-ddTHH:mm:ss).
                string text = (entry.Text ?? string.Empty).Replace("\"", "\"\"");
                writer.WriteLine(entry.Time().ToString("s", CultureInfo.InvariantCulture) + "," + entry.GetPowerState() + ",\"" + text + "\"");
            }
        }

        /// <summary>
        /// Makes current the row nearest to the time and scrolls to it.
        /// </summary>
        internal void ScrollTo(DateTime time)
        {
            int found = -1;
            for (int i = 0; i < Rows.Count; i++)
            {
                // Picks the row with the smallest absolute time distance, so it works under any
                // sort order. The comparison is strict, so a tie keeps the earlier row: with rows
                // at 10:00 and 10:30, a time of 10:15 selects the 10:00 row.
                if (found < 0 || Math.Abs((GetRowDate(i) - time).Ticks) < Math.Abs((GetRowDate(found) - time).Ticks))
                {
                    found = i;
                }
            }
            // An empty grid leaves found at -1, which MakeCurrent ignores.
            MakeCurrent(found);
        }

        /// <summary>
        /// Makes current the first row of that day, or the first one after it.
        /// </summary>
        internal void SelectDate(DateTime date)
        {
            for (int i = 0; i < Rows.Count; i++)
            {
                // Only the day of the date counts. The first row at or after that midnight wins,
                // which is the earliest one only when rows are sorted by ascending time. If no row
                // qualifies, nothing changes.
                if (GetRowDate(i) >= date.Date)
                {
                    MakeCurrent(i);
                    return;
                }
            }
        }

        internal DateTime GetRowDate(int row)
        {
            // Throws if row is out of range; callers check the index first.
            return ((ActivityEntry)Rows[row].Tag).Time();
        }

        internal ActivityEntry GetLatest()
        {
            ActivityEntry latest = null;
            SessionLogger.RunLocked(session.Monitor.GetMonitorName(), () =>
            {
                // Reads the session, not the grid, so the result doesn't depend on sorting or on
                // the last ResetGrid; it is null when the session has no activities.
                if (session.Activities.Count > 0)
                {
                    latest = session.Activities[session.Activities.Count - 1];
                }
            });
            return latest;
        }

        /// <summary>
        /// Shows the row's detail text in the journal's details box, found by its name.
        /// </summary>
        internal void ShowDetails(int row)
        {
            Form form = FindForm();
            // Searches every nested control of the form for the name from StringTable; only the
            // first match is used, and only if it is a RichTextBox.
            Control[] boxes = form == null ? new Control[0] : form.Controls.Find(StringTable.NameTxtEvent(), true);
            if (boxes.Length > 0 && boxes[0] is RichTextBox && row >= 0 && row < Rows.Count)
            {
                RichTextHelper.SetContent((RichTextBox)boxes[0], ((ActivityEntry)Rows[row].Tag).Text ?? string.Empty);
            }
        }

        internal void ResizeRows()
        {
            // Growing rows can push the current row out of view, so the grid scrolls back to it.
            AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
            if (CurrentRow != null && !CurrentRow.Displayed)
            {
                FirstDisplayedScrollingRowIndex = CurrentRow.Index;
            }
        }

        private void MakeCurrent(int row)
        {
            if (row >= 0 && row < Rows.Count)
            {
                CurrentCell = Rows[row].Cells[TimeColumn];
                // Puts the row at the top of the visible area.
                FirstDisplayedScrollingRowIndex = row;
            }
        }

        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            base.OnRowEnter(e);
            // Uses the entered row's index, because CurrentRow still points at the row being left
            // when this runs.
            ShowDetails(e.RowIndex);
        }

        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);
            ActivityEntry entry = e.RowIndex >= 0 ? Rows[e.RowIndex].Tag as ActivityEntry : null;
            // The colours are applied only when the session's ShowGraphHelp setting is on;
            // otherwise cells keep their default style.
            if (session != null && entry != null && session.GetSettings().ShowGraphHelp)
            {
                switch (entry.GetPowerState())
                {
                    case MachinePowerState.Awake:
                        e.CellStyle.BackColor = Color.Honeydew;
                        break;
                    case MachinePowerState.Suspended:
                        e.CellStyle.BackColor = Color.LightSteelBlue;
                        break;
                    case MachinePowerState.Hibernating:
                        e.CellStyle.BackColor = Color.Thistle;
                        break;
                    default:
                        e.CellStyle.BackColor = Color.LightGray;
                        break;
                }
            }
        }

        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {
            base.OnCellDoubleClick(e);
            if (owner != null && e.RowIndex >= 0)
            {
                DateTime from = GetRowDate(e.RowIndex);
                // The span runs to the next row's time, and the last row gives an empty span. When
                // the grid is sorted descending, the next row is earlier: for 10:00 followed by
                // 09:00, the range is clamped to 10:00–10:00.
                DateTime to = e.RowIndex + 1 < Rows.Count ? GetRowDate(e.RowIndex + 1) : from;
                owner.ShowGraphRange(from, to < from ? from : to);
            }
        }
    }
}
