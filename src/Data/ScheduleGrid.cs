/*
 * Shows PowerMonitor entries in a grid, one row each with the monitor stored in the row's Tag.
 * BuildColumns has to run before rows are added, because the fill and update methods address cells
 * through the column indexes it stores. ReloadRows fills the grid from SessionLogger.Entries
 * through AddItem, which subscribes OnItemChanged so later changes to a monitor redraw its row via
 * RefreshItem and FillRow, while UpdateItemStatus writes live state. Enabled-box toggles, double
 * clicks and selection changes reach subscribers as ItemEventArgs events; two BusyFlags keep the
 * grid's own cell writes and selections from counting as user actions.
 */
using System;

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using WinSleepMonitor;
using Localization;
using App.Configuration;

namespace Data {
    class ScheduleGrid : BetterGridView {
        int enabledColumn;    // apply
        int nameColumn;    // name
        int policyColumn;    // policy
        int portColumn;
        int intervalColumn;

        int stateColumn;
        int timeInStateColumn;
        int wakeColumn;    // tooltip - wake time    
        int stayAwakeColumn;    // tooltip - stay wake time

        // event raised when rule changed
        EventHandler<ItemEventArgs> itemModified = null;

        // event raised when a row is double clicked
        EventHandler<ItemEventArgs> itemDoubleClicked = null;

        // event raised when the selected rule changed
        EventHandler<ItemEventArgs> selectionChanged = null;

        // semaphore to prevent handling my programatic cell changes
        BusyFlag selectingFlag = new BusyFlag();

        // semaphore to prevent actually tracking programatic events
        BusyFlag updatingFlag = new BusyFlag();

        public ScheduleGrid() {
        }

        // initialize this grid
        internal void BuildColumns() {
            AllowUserToResizeColumns = false;
            BackgroundColor = SystemColors.ControlLight;
            HorizontalScrollBar.Visible = false;

            Rows.Clear();
            Columns.Clear();

            // create all the columns
            enabledColumn = AddColumn(StringTable.cln(), 60, StringTable.clo(), true);
            nameColumn = AddColumn(StringTable.eei(), 130, StringTable.cmj() + Environment.NewLine + StringTable.eej());

            policyColumn = AddColumn(StringTable.eek(), 90, StringTable.eel());
            portColumn = AddColumn(StringTable.eem(), 90, StringTable.cmf(), DataGridViewContentAlignment.MiddleCenter);

            intervalColumn = AddColumn(StringTable.een(), 90, StringTable.cne(), DataGridViewContentAlignment.MiddleCenter);
            stateColumn = AddColumn(StringTable.eeo(), 90, StringTable.eep());

            timeInStateColumn = AddColumn(StringTable.eeq(), 130, StringTable.eer());
            wakeColumn = AddColumn(StringTable.ees(), 50, StringTable.eet(), DataGridViewContentAlignment.MiddleCenter);
            stayAwakeColumn = AddColumn(StringTable.eeu(), 50, StringTable.eev(), DataGridViewContentAlignment.MiddleCenter);

            // adjust the columns for the current size
            RefreshLayout();
        }

        // notify all visible rules that this dgv will be deleted
        internal void UnsubscribeItems() {
            // Each row's Tag is cast to PowerMonitor and handed a new delegate for OnItemChanged;
            // delegates to the same method on the same grid compare equal, so it matches the one
            // AddItem subscribed.
            foreach (DataGridViewRow row in Rows) {
                PowerMonitor rule = row.Tag as PowerMonitor;
                rule.Unsubscribe(new EventHandler<EventArgs>(OnItemChanged));
            }
        }

        internal void RefreshLayout() {
            StretchColumn(nameColumn);
            Invalidate();
        }

        // notify the app when the schedule are reordered
        protected override void OnSorted(EventArgs e) {

            // Rebuilds the monitor list in the new display order, replaces SessionLogger.Entries
            // with it and persists it before base.OnSorted runs, so handlers of the Sorted event
            // already see the saved order, and a later ReloadRows draws rows in this order.
            List<PowerMonitor> rules = new List<PowerMonitor>();

            foreach (DataGridViewRow dr in Rows) {
                rules.Add(dr.Tag as PowerMonitor);
            }

            SessionLogger.Entries = rules;
            SessionLogger.Persist();

            base.OnSorted(e);
        }

        /// <summary>
        /// Only each monitor's enabled state changes and the enabled column is repainted; the rows'
        /// other cells and back colors are not rewritten by this method.
        /// </summary>
        internal void SetAllEnabled(bool enabled) {
            foreach (DataGridViewRow dr in Rows) {
                PowerMonitor tag = (dr.Tag as PowerMonitor);
                tag.SetEnabled(enabled);
            }

            InvalidateColumn(enabledColumn);
        }

        // adjust the columns for the current size
        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            RefreshLayout();
        }

        // update a schedule
        internal void UpdateItemStatus(PowerMonitor item, MonitorEventArgs args) {
            // Nothing is done for a null monitor, null arguments or an Unchanged kind; otherwise
            // the first row whose Tag is the same object is updated and the loop returns, and a
            // monitor with no row is ignored.
            if (item == null || args == null || args.GetChangeKind() == MonitorEventArgs.ChangeKind.Unchanged)
                return;

            foreach (DataGridViewRow dr in Rows) {
                if (dr.Tag == item) {
                    // Enabled rows start Beige and disabled rows LightGray; only the StayAwake
                    // branch changes this, to LightGreen for an enabled monitor.
                    Color color = (item.IsEnabled() ? Color.Beige : Color.LightGray);

                    string str = (args.GetPolicy() == null ? string.Empty : args.GetPolicy().ToString());
                    SetCellValue(dr.Index, policyColumn, str);

                    // Idle clears the wake and stay-awake cells, Busy writes the count to the wake
                    // column and clears stay-awake, and StayAwake writes the count to the
                    // stay-awake column but leaves the wake cell as it was; any other kind gets
                    // only the policy, time in state and color.
                    if (args.GetChangeKind() == MonitorEventArgs.ChangeKind.Idle) {
                        SetCellValue(dr.Index, wakeColumn, string.Empty);
                        dr.Cells[wakeColumn].ToolTipText = string.Empty;
                        UpdateRowTooltip(dr);

                        SetCellValue(dr.Index, stateColumn, StringTable.eew());

                    } else if (args.GetChangeKind() == MonitorEventArgs.ChangeKind.Busy) {
                        SetCellValue(dr.Index, wakeColumn, args.GetCount().ToString());

                        UpdateRowTooltip(dr);

                        SetCellValue(dr.Index, stateColumn, StringTable.ees());

                        dr.Cells[wakeColumn].ToolTipText = StringTable.eex() + args.GetCount().ToString(StringTable.cpb()) + StringTable.eey();

                    } else if (args.GetChangeKind() == MonitorEventArgs.ChangeKind.StayAwake) {
                        SetCellValue(dr.Index, stateColumn, StringTable.eeu());
                        UpdateRowTooltip(dr, args.GetCount());

                        color = (item.IsEnabled() ? Color.LightGreen : Color.LightGray);

                    }

                    SetCellValue(dr.Index, timeInStateColumn, DurationFormat.FormatTimeZoneRelativeApproximate(args.GetTimeInState()));

                    dr.Cells[timeInStateColumn].ToolTipText = TextFormatter.FormatLongDuration(args.GetTimeInState());


                    SetRowBackColor(dr.Index, color);

                    RefreshLayout();

                    return;
                }
            }
        }

        /// <summary>
        /// A negative count, the default -1, means no stay-awake count: the cell is blanked and no
        /// count line is added. The tooltip gets a command-time line only when the monitor has a
        /// last command time set, preceded by the monitor's name when the grid has more than one
        /// row. Example: one row, a set command time and a count of 3 give two lines, the command
        /// time then the count.
        /// </summary>
        void UpdateRowTooltip(DataGridViewRow row, int stayAwakeCount = -1) {
            PowerMonitor rule = row.Tag as PowerMonitor;
            if (rule != null) {
                SetCellValue(row.Index, stayAwakeColumn, stayAwakeCount >= 0 ? stayAwakeCount.ToString() : string.Empty);

                string str = string.Empty;
                if (TextFormatter.IsSet(rule.GetLastCommandTime())) {

                    // add in the name
                    if (Rows.Count > 1)
                        str += rule.GetDisplayName() + Environment.NewLine;

                    // add in the kind
                    str += StringTable.eez() + TextFormatter.FormatDateTime(rule.GetLastCommandTime()) + StringTable.chi();
                }

                // append the stay awake count
                if (stayAwakeCount >= 0) {
                    if (!string.IsNullOrEmpty(str))
                        str += Environment.NewLine;

                    str += StringTable.efa() + stayAwakeCount.ToString(StringTable.cpb()) + StringTable.eey();
                }

                row.Cells[stayAwakeColumn].ToolTipText = str;
            }
        }

        // rebuild the entire dgv
        internal void ReloadRows() {
            // Rows are added with select false so no selection event fires per row; one event
            // follows, for row 0 through SelectRow, or with a null item when there are no
            // monitors.
            Rows.Clear();

            foreach (PowerMonitor entry in SessionLogger.Entries)
                AddItem(entry, false);

            if (Rows.Count > 0) {
                SelectRow(0);

            } else {
                RaiseSelectionChanged(null);
            }


            RefreshLayout();
        }

        // add a row for a rule
        internal void AddItem(PowerMonitor item, bool select) {
            // create a new row
            int rowIndex = this.Rows.Add();
            // Tag is set before FillRow because UpdateRowTooltip, called from FillRow, reads the
            // monitor from the Tag and does nothing without it.
            Rows[rowIndex].Tag = item;
            Rows[rowIndex].Height = 20;

            FillRow(rowIndex, item);

            // Selecting goes through SelectRow, which raises one selection event; the change
            // subscription is added only after the row is filled.
            if (select)
                SelectRow(rowIndex);

            // register for property changes so summary gets updated
            item.Subscribe(new EventHandler<EventArgs>(OnItemChanged));
        }

        /// <summary>
        /// RefreshItem redraws the sender's row, matched by reference; a sender with no row changes
        /// nothing.
        /// </summary>
        void OnItemChanged(object sender, EventArgs args) {
            PowerMonitor rule = sender as PowerMonitor;
            RefreshItem(rule);

            // refresh the apply cell when it is the current cell
            if (CurrentRow != null && CurrentCell.ColumnIndex == enabledColumn) {
                // Moving the current cell away and back ends any edit in the enabled cell so its
                // checkbox shows the value FillRow just wrote, while leaving the user on the same
                // cell.
                CurrentCell = CurrentRow.Cells[nameColumn];
                CurrentCell = CurrentRow.Cells[enabledColumn];
            }
        }

        // remove rule from dgv
        internal bool RemoveItem(PowerMonitor item) {
            // Rows are matched by reference and only the first match is removed; the loop breaks
            // right after Rows.Remove because changing the collection would invalidate the foreach
            // enumerator. Row 0 is then selected, raising a selection event, but removing the last
            // row raises none; false means the monitor had no row.
            bool removed = false;

            foreach (DataGridViewRow row in Rows) {
                if (row.Tag == item) {
                    removed = true;

                    Rows.Remove(row);
                    RefreshLayout();

                    if (this.Rows.Count > 0)                     {
                        SelectRow(0);

                    }
                    item.Unsubscribe(new EventHandler<EventArgs>(OnItemChanged));

                    break;
                }
            }

            return removed;
        }

        // notify subscribers when a rule is modified
        internal void AddItemModified(EventHandler<ItemEventArgs> handler) {
            // Each event is a plain delegate field combined with += and -=; its On method checks
            // for null so raising with no subscribers does nothing, and the sender is always this
            // grid.
            itemModified += handler;
        }
        internal void RemoveItemModified(EventHandler<ItemEventArgs> handler) {
            itemModified -= handler;
        }
        void OnItemModified(ItemEventArgs args) {
            if (itemModified != null)
                itemModified(this, args);
        }
        void RaiseItemModified(PowerMonitor item) {
            OnItemModified(new ItemEventArgs(item));
        }

        // notify subscribers when a row is double clicked
        internal void AddItemDoubleClicked(EventHandler<ItemEventArgs> handler) {
            itemDoubleClicked += handler;
        }
        internal void RemoveItemDoubleClicked(EventHandler<ItemEventArgs> handler) {
            itemDoubleClicked -= handler;
        }
        void OnItemDoubleClicked(ItemEventArgs args) {
            if (itemDoubleClicked != null)
                itemDoubleClicked(this, args);
        }
        void RaiseItemDoubleClicked(PowerMonitor item) {
            OnItemDoubleClicked(new ItemEventArgs(item));
        }


        // notify subscribers when the selected rule changes
        internal void AddSelectionChanged(EventHandler<ItemEventArgs> handler) {
            selectionChanged += handler;
        }
        internal void RemoveSelectionChanged(EventHandler<ItemEventArgs> handler) {
            selectionChanged -= handler;
        }
        void OnSelectedItemChanged(ItemEventArgs args) {
            if (selectionChanged != null)
                selectionChanged(this, args);
        }
        void RaiseSelectionChanged(PowerMonitor item) {
            OnSelectedItemChanged(new ItemEventArgs(item));
        }

        // select the nth sleep policy in the list
        internal void SelectRow(int index) {
            // Out-of-range indexes, including any index on an empty grid, are ignored.
            // selectingFlag is busy while the row is selected and the current cell moved to its
            // first column, so the OnSelectionChanged override stays quiet and subscribers get one
            // event, raised below with the row's monitor.
            if (index >= 0 && index < RowCount) {
                DataGridViewRow row = Rows[index];
                PowerMonitor sleep = row.Tag as PowerMonitor;

                selectingFlag.SetBusy(true);
                row.Selected = true;
                CurrentCell = row.Cells[0];
                selectingFlag.SetBusy(false);

                // notify app rule has changed
                RaiseSelectionChanged(sleep);
            }
        }

        /// <summary>
        /// Raises the selection event for user-driven changes only, taking the monitor from the
        /// current row; nothing is raised when there is no current row or it holds no monitor.
        /// </summary>
        protected override void OnSelectionChanged(EventArgs e) {
            if (!selectingFlag.IsBusy()) {
                // get the select policy
                PowerMonitor rule = GetCurrentItem();
                if (rule != null) {
                    // notify app rule has changed
                    RaiseSelectionChanged(rule);
                }
            }
        }

        // notify subscribers when a double clock occurs
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e) {
            base.OnCellDoubleClick(e);

            // Header double clicks have RowIndex -1 and fail this range check, so only data rows
            // raise the event.
            if (e.RowIndex >= 0 && e.RowIndex < RowCount) {
                DataGridViewRow row = Rows[e.RowIndex];
                PowerMonitor schedule = row.Tag as PowerMonitor;

                RaiseItemDoubleClicked(schedule);
            }
        }

        /// <summary>
        /// updatingFlag stays busy while cells are written so OnCellValueChanged ignores the
        /// enabled write instead of treating it as a user toggle that would persist and log. The
        /// policy cell shows AwakePolicy, else LastState, else nothing. A disabled monitor has its
        /// state, time and wake cells cleared; an enabled one keeps whatever UpdateItemStatus last
        /// wrote there. A null item leaves the row untouched.
        /// </summary>
        void FillRow(int rowIndex, PowerMonitor item) {
            if (item != null) {
                // flag event handling we are changing the value so don't call onrulemodified
                updatingFlag.SetBusy(true);

                SetCellValue(rowIndex, enabledColumn, item.IsEnabled());

                SetCellValue(rowIndex, nameColumn, item.GetDisplayName());

                string str = string.Empty;
                if (item.AwakePolicy != null)
                    str = item.AwakePolicy.ToString();

                else if (item.LastState != null)
                    str = item.LastState.ToString();

                SetCellValue(rowIndex, portColumn, item.GetPort().ToString());
                SetCellValue(rowIndex, intervalColumn, DurationFormat.FormatDuration(item.GetInterval()));
                Rows[rowIndex].Cells[intervalColumn].ToolTipText = StringTable.efb() + DurationFormat.FormatDuration(item.GetInterval(), false) + StringTable.chi();
                SetCellValue(rowIndex, policyColumn, str);

                if (item.IsEnabled() == false) {
                    SetCellValue(rowIndex, stateColumn, string.Empty);
                    SetCellValue(rowIndex, timeInStateColumn, string.Empty);
                    SetCellValue(rowIndex, wakeColumn, string.Empty);
                    Rows[rowIndex].Cells[wakeColumn].ToolTipText = string.Empty;
                }

                UpdateRowTooltip(Rows[rowIndex]);

                SetRowBackColor(rowIndex, item.IsEnabled() ? Color.Beige : Color.LightGray);
                updatingFlag.SetBusy(false);
            }
        }

        /// <summary>
        /// Acts only on the enabled column while updatingFlag is clear, and takes the edited row to
        /// be CurrentRow rather than e.RowIndex. The monitor is updated, ItemModified raised, the
        /// list persisted and the change logged only when the box differs from the monitor's state;
        /// the status cells and back color are reset either way, so unticking an enabled monitor
        /// also turns its row LightGray.
        /// </summary>
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e) {
            base.OnCellValueChanged(e);
            if (!updatingFlag.IsBusy()) {
                if (e.ColumnIndex == enabledColumn && CurrentRow != null && CurrentRow.Cells[enabledColumn].Value != null) {
                    PowerMonitor rule = CurrentRow.Tag as PowerMonitor;
                    if (rule != null) {
                        // save the change so app.applyboxchanged triggers onchanged
                        bool value = (bool)CurrentRow.Cells[enabledColumn].Value;
                        if (value != rule.IsEnabled()) {
                            rule.SetEnabled(value);
                            RaiseItemModified(rule);

                            SessionLogger.Persist();

                            SessionLogger.WriteLog(StringTable.efc() + rule.GetLogName() + StringTable.chi());
                        }

                        // update the row
                        int rowIndex = CurrentRow.Index;

                        // clear out status info
                        SetCellValue(rowIndex, stateColumn, string.Empty);
                        SetCellValue(rowIndex, timeInStateColumn, string.Empty);
                        SetCellValue(rowIndex, wakeColumn, string.Empty);
                        UpdateRowTooltip(CurrentRow);

                        SetRowBackColor(rowIndex, value ? Color.Beige : Color.LightGray);
                    }

                }
            }
        }

        // retrieve current rule
        internal PowerMonitor GetCurrentItem() {
            if (CurrentRow == null)
                return null;

            else
                return CurrentRow.Tag as PowerMonitor;
        }

        // change a rule that is actively being displayed
        internal bool RefreshItem(PowerMonitor item) {
            bool found = false;
            foreach (DataGridViewRow row in Rows) {
                if (row.Tag == item) {
                    found = true;

                    FillRow(row.Index, item);
                    break;
                }
            }

            return found;
        }
    }
}
