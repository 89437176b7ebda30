using System;
using System.Collections.Generic;
using System.Windows.Forms;
using App.Configuration;
using Localization;

namespace WinSleepMonitor
{
    /// <summary>
    /// Base of the schedule grids: one row per item of a list (the row's Tag). Only the Enabled
    /// check is edited; a change of the current row or of that check is passed to the subclass,
    /// which fills the cells and raises its own events.
    /// </summary>
    internal abstract class ScheduleRowsGridView<T> : BetterGridView where T : CollectionHelper
    {
        protected const int EnabledColumn = 0;
        protected const int SummaryColumn = 1;

        private List<T> items = new List<T>();
        private T lastSelected;
        private bool filling;

        protected T CurrentItem
        {
            get { return CurrentRow == null ? null : CurrentRow.Tag as T; }
        }

        /// <summary>
        /// Sets the item's values into the row's cells.
        /// </summary>
        protected abstract void FillRow(DataGridViewRow row, T item);

        /// <summary>
        /// Raises the subclass's selection event; item is null when no row is current.
        /// </summary>
        protected abstract void RaiseSelected(T item);

        /// <summary>
        /// Stores the ticked Enabled value in the item and raises the subclass's change event.
        /// </summary>
        protected abstract void ApplyEnabled(T item, bool enabled);

        /// <summary>
        /// Replaces the columns with the Enabled check, the summary and then the given ones, none sortable.
        /// </summary>
        protected void SetColumns(params DataGridViewColumn[] others)
        {
            Columns.Clear();
            Columns.Add(new DataGridViewCheckBoxColumn { HeaderText = StringTable.cln(), ToolTipText = StringTable.clo(), Width = 60 });
            Columns.Add(new DataGridViewTextBoxColumn { HeaderText = StringTable.eeo(), ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            foreach (DataGridViewColumn column in others)
            {
                Columns.Add(column);
            }
            foreach (DataGridViewColumn column in Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        protected void ApplyToolTipSetting()
        {
            ShowCellToolTips = SessionLogger.CurrentSettings.ShowToolTips;
        }

        /// <summary>
        /// Rebuilds the rows from the list; with keepSelection the current item stays current,
        /// else the first row is. Raises the selection event once at the end.
        /// </summary>
        protected void LoadItems(List<T> list, bool keepSelection)
        {
            T current = CurrentItem;
            items = list;
            filling = true;
            Rows.Clear();
            foreach (T item in list)
            {
                int index = Rows.Add();
                Rows[index].Tag = item;
                RefreshRow(Rows[index]);
            }
            filling = false;
            SelectItem(keepSelection ? current : null);
        }

        protected void RefreshRow(DataGridViewRow row)
        {
            bool wasFilling = filling;
            filling = true;
            FillRow(row, row.Tag as T);
            filling = wasFilling;
        }

        internal void RefreshCurrentRow()
        {
            if (CurrentRow != null)
            {
                RefreshRow(CurrentRow);
            }
        }

        protected void SelectItemById(Guid id)
        {
            T found = null;
            foreach (T item in items)
            {
                if (item.ScheduleId == id)
                {
                    found = item;
                }
            }
            SelectItem(found);
        }

        /// <summary>
        /// Makes the item's row current; null (or an item not shown) keeps the current row, or
        /// the first one. The selection event is raised in every case.
        /// </summary>
        protected void SelectItem(T item)
        {
            DataGridViewRow target = CurrentRow ?? (Rows.Count > 0 ? Rows[0] : null);
            foreach (DataGridViewRow row in Rows)
            {
                if (item != null && row.Tag == item)
                {
                    target = row;
                }
            }
            filling = true;
            if (target != null)
            {
                CurrentCell = target.Cells[SummaryColumn];
            }
            filling = false;
            RaiseSelectedCurrent();
        }

        /// <summary>
        /// Shows the list again after the current item moved one place, and follows it.
        /// </summary>
        protected void ShowMovedItem()
        {
            T current = CurrentItem;
            filling = true;
            for (int i = 0; i < Rows.Count && i < items.Count; i++)
            {
                Rows[i].Tag = items[i];
                RefreshRow(Rows[i]);
            }
            filling = false;
            SelectItem(current);
        }

        private void RaiseSelectedCurrent()
        {
            lastSelected = CurrentItem;
            RaiseSelected(lastSelected);
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!filling && CurrentItem != lastSelected)
            {
                RaiseSelectedCurrent();
            }
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (!filling && e.RowIndex >= 0 && e.ColumnIndex == EnabledColumn)
            {
                ApplyEnabled(Rows[e.RowIndex].Tag as T, (bool)Rows[e.RowIndex].Cells[EnabledColumn].Value);
            }
        }
    }
}
