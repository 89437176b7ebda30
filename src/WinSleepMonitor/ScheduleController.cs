using System;
using System.Windows.Forms;
using App.Configuration;
using Data;

namespace WinSleepMonitor
{
    /// <summary>
    /// Drives a schedule editor's recurrence controls: the frequency combo (index 0 Daily,
    /// 1 Weekly, 2 Monthly), the weekday list (index = DayOfWeek), the month-day list (index + 1 =
    /// day) and the "all items" box, and builds the RecurrenceRule they show. It raises the busy
    /// flag while it changes the controls itself, so the owner's handlers skip those changes.
    /// </summary>
    internal class ScheduleController
    {
        private const int DailyIndex = 0;
        private const int WeeklyIndex = 1;
        private const int MonthlyIndex = 2;

        private readonly CheckedListBox weekDays;
        private readonly CheckedListBox monthDays;
        private readonly AllItemsCheckBox allItems;
        private readonly ComboBox frequency;
        private readonly BusyFlag busy;

        private event EventHandler<EventArgs> ruleChanged;

        internal ScheduleController(CheckedListBox weekDays, CheckedListBox monthDays, AllItemsCheckBox allItems, ComboBox frequency, BusyFlag busy)
        {
            this.weekDays = weekDays;
            this.monthDays = monthDays;
            this.allItems = allItems;
            this.frequency = frequency;
            this.busy = busy;
            this.allItems.Click += new EventHandler(OnAllItemsClick);
            ShowListFor(frequency.SelectedIndex);
        }

        /// <summary>
        /// The handler hears of changes the controller makes itself (the "all items" box).
        /// </summary>
        internal void AddRuleChanged(EventHandler<EventArgs> handler)
        {
            ruleChanged += handler;
        }

        /// <summary>
        /// Shows the rule in the controls; null clears and disables them.
        /// </summary>
        internal void LoadRule(RecurrenceRule rule)
        {
            bool wasBusy = busy.IsBusy();
            busy.SetBusy(true);
            SetAll(weekDays, false);
            SetAll(monthDays, false);
            int index = -1;
            if (rule is WeeklyRecurrence)
            {
                index = WeeklyIndex;
                foreach (DayOfWeek day in ((WeeklyRecurrence)rule).Days)
                {
                    weekDays.SetItemChecked((int)day, true);
                }
            }
            else if (rule is MonthlyRecurrence)
            {
                index = MonthlyIndex;
                foreach (int day in ((MonthlyRecurrence)rule).Days)
                {
                    if (day >= 1 && day <= monthDays.Items.Count)
                    {
                        monthDays.SetItemChecked(day - 1, true);
                    }
                }
            }
            else if (rule != null)
            {
                index = DailyIndex;
            }
            frequency.SelectedIndex = index;
            frequency.Enabled = rule != null;
            weekDays.Enabled = monthDays.Enabled = allItems.Enabled = rule != null;
            ShowListFor(index);
            busy.SetBusy(wasBusy);
        }

        /// <summary>
        /// Shows the day list that belongs to the selected frequency.
        /// </summary>
        internal void UpdateFromSelection()
        {
            ShowListFor(frequency.SelectedIndex);
        }

        /// <summary>
        /// The weekly rule as it will be once the pending check change is applied.
        /// </summary>
        internal WeeklyRecurrence HandleWeeklyCheck(object sender, ItemCheckEventArgs e)
        {
            WeeklyRecurrence rule = new WeeklyRecurrence();
            for (int i = 0; i < weekDays.Items.Count; i++)
            {
                if (IsChecked(weekDays, i, e))
                {
                    rule.AddDay((DayOfWeek)i);
                }
            }
            ShowAllState(rule.Days.Count, weekDays.Items.Count);
            return rule;
        }

        internal MonthlyRecurrence HandleMonthlyCheck(object sender, ItemCheckEventArgs e)
        {
            MonthlyRecurrence rule = new MonthlyRecurrence();
            for (int i = 0; i < monthDays.Items.Count; i++)
            {
                if (IsChecked(monthDays, i, e))
                {
                    rule.AddDay(i + 1);
                }
            }
            ShowAllState(rule.Days.Count, monthDays.Items.Count);
            return rule;
        }

        /// <summary>
        /// The rule the controls show now, or null when no frequency is selected.
        /// </summary>
        internal RecurrenceRule BuildRule()
        {
            switch (frequency.SelectedIndex)
            {
                case DailyIndex:
                    return new DailyRecurrence();
                case WeeklyIndex:
                    return HandleWeeklyCheck(weekDays, null);
                case MonthlyIndex:
                    return HandleMonthlyCheck(monthDays, null);
                default:
                    return null;
            }
        }

        private static bool IsChecked(CheckedListBox list, int index, ItemCheckEventArgs pending)
        {
            if (pending != null && pending.Index == index)
            {
                return pending.NewValue == CheckState.Checked;
            }
            return list.GetItemChecked(index);
        }

        private void ShowListFor(int index)
        {
            weekDays.Visible = index == WeeklyIndex;
            monthDays.Visible = index == MonthlyIndex;
            allItems.Visible = index == WeeklyIndex || index == MonthlyIndex;
            CheckedListBox list = VisibleList();
            if (list != null)
            {
                ShowAllState(list.CheckedIndices.Count, list.Items.Count);
            }
        }

        private CheckedListBox VisibleList()
        {
            switch (frequency.SelectedIndex)
            {
                case WeeklyIndex:
                    return weekDays;
                case MonthlyIndex:
                    return monthDays;
                default:
                    return null;
            }
        }

        private void ShowAllState(int checkedCount, int count)
        {
            allItems.CheckState = checkedCount == 0 ? CheckState.Unchecked : (checkedCount == count ? CheckState.Checked : CheckState.Indeterminate);
        }

        private static void SetAll(CheckedListBox list, bool value)
        {
            for (int i = 0; i < list.Items.Count; i++)
            {
                list.SetItemChecked(i, value);
            }
        }

        /// <summary>
        /// Checks every day of the visible list, or clears them all when all were checked, and
        /// then reports the new rule once.
        /// </summary>
        private void OnAllItemsClick(object sender, EventArgs e)
        {
            CheckedListBox list = VisibleList();
            if (list == null || !list.Enabled)
            {
                return;
            }
            bool value = list.CheckedIndices.Count < list.Items.Count;
            bool wasBusy = busy.IsBusy();
            busy.SetBusy(true);
            SetAll(list, value);
            busy.SetBusy(wasBusy);
            ShowAllState(list.CheckedIndices.Count, list.Items.Count);
            ruleChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
