/*
 * Tests SleepPolicyPanel, SchedulePanel and WakeSchedulePanel inside a shown host Form, created
 * per test and disposed afterwards. Private controls are reached by reflection; settings go
 * straight into pickers, combos and lists, and buttons are pressed through Click. Click starts a
 * 50 ms timer before pressing, so a modal box opened by the handler is answered from within its
 * own message loop. A rename dialog gets renameTo, and any other box is counted and answered Yes.
 * The schedule tests keep the last ScheduleChangedArgs their handler received and check the rule
 * and times it reports.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Configuration;
using Data;
using Localization;
using Xunit;

// Mono's WinForms shares Application.OpenForms across threads, so the modal-box answering timers
// of tests running in parallel would answer each other's boxes.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The sleep-policy panel and the two schedule panels, hosted in a shown form and driven
    /// through their own controls. Modal boxes are answered by a timer.
    /// </summary>
    public class PanelTests : IDisposable
    {
        private readonly Form host = new Form();
        /// <summary>
        /// Forms already answered. HashSet.Add returns false for them, so a box still closing is
        /// not answered or counted again on a later tick.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private int messageBoxes;
        /// <summary>
        /// Must be set before the rename button is clicked, since the timer reads it when the
        /// dialog opens.
        /// </summary>
        private string renameTo;

        public PanelTests()
        {
            host.Show();
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private static T Field<T>(Control control, string name)
        {
            return (T)control.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control);
        }

        /// <summary>
        /// Clicks the button; a rename dialog that opens gets renameTo and OK, any other modal
        /// box (confirmation or warning) is counted and answered Yes. Boxes of other threads'
        /// tests are left alone.
        /// </summary>
        private void Click(Control owner, string button)
        {
            using (Timer answer = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // Skips the host, non-modal forms, forms of another thread and forms
                        // already answered.
                        if (open != host && open.Modal && !open.InvokeRequired && answered.Add(open))
                        {
                            if (open is RenameSleepPolicyDialog)
                            {
                                ((RenameSleepPolicyDialog)open).SetPolicyName(renameTo);
                                // Setting DialogResult on a modal form closes it with that result.
                                open.DialogResult = DialogResult.OK;
                            }
                            else
                            {
                                messageBoxes++;
                                open.DialogResult = DialogResult.Yes;
                            }
                            return;
                        }
                    }
                };
                answer.Start();
                Field<Button>(owner, button).PerformClick();
            }
        }

        private static void UserClick(Control control)
        {
            // Invoke dispatches virtually, so the control's own OnClick runs as for a mouse click.
            // Setting Checked directly would skip that.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        private static void SetTime(DateTimePicker picker, TimeSpan time)
        {
            // Keeps the picker's date and replaces only its time of day.
            picker.Value = picker.Value.Date + time;
        }

        [Fact]
        public void SleepPolicyPanelCreatesRenamesDeletesAndKeepsTheDefaultPlan()
        {
            // The panel works on this session's PowerPlans list through PolicyStore, so the same
            // list object is checked after each click.
            MonitorSession session = new MonitorSession(new PowerMonitor("127.0.0.1", false, 57170));
            List<PowerPlan> plans = session.PowerPlans;
            PowerPlan defaultPlan = MonitorSession.FindDefaultPolicy(plans);
            SleepPolicyPanel panel = new SleepPolicyPanel();
            host.Controls.Add(panel);
            panel.PolicyStore = session;
            panel.LoadPolicies(plans, new List<SleepPolicySchedule>());
            panel.ShowPolicy(defaultPlan);
            ComboBox combo = Field<ComboBox>(panel, "cbxSleepPolicy");

            // Create adds a second plan and selects it in the combo.
            Click(panel, "btnCreateSleepPolicy");
            Assert.Equal(2, plans.Count);
            PowerPlan created = plans[1];
            Assert.Equal(created.Name(), combo.SelectedItem);

            renameTo = "Night";
            Click(panel, "btnRenameSleepPolicy");
            Assert.Equal("Night", created.Name());
            Assert.Contains("Night", combo.Items.Cast<object>());

            // The first delete raises one box, answered Yes, and removes the new plan, so the
            // combo falls back to the default plan.
            Click(panel, "btnDeleteSleepPolicy");
            Assert.Equal(1, messageBoxes);
            Assert.Same(defaultPlan, Assert.Single(plans));
            Assert.Equal(StringTable.DefaultPowerPlanName(), combo.SelectedItem);

            // Deleting while the default plan is the only one raises another box and leaves the
            // plan in place.
            Click(panel, "btnDeleteSleepPolicy");
            Assert.Equal(2, messageBoxes);
            Assert.Same(defaultPlan, Assert.Single(plans));
        }

        [Fact]
        public void SchedulePanelReportsTheWeeklyRuleAndTimesTheUserSet()
        {
            SchedulePanel panel = new SchedulePanel();
            host.Controls.Add(panel);
            // The schedule starts at 22:00–06:00, enabled. The handler keeps only the latest
            // change.
            panel.LoadEntry(new SleepPolicySchedule(new TimeSpan(22, 0, 0), new TimeSpan(6, 0, 0), null) { IsEnabled = true });
            ScheduleChangedArgs last = null;
            panel.AddScheduleChanged((s, e) => last = e);

            Field<ComboBox>(panel, "modeComboBox").SelectedIndex = 1;
            // Items are indexed by DayOfWeek value, so Tuesday is item 2. Index 1 of modeComboBox
            // gives a WeeklyRecurrence, as asserted next.
            Field<CheckedListBox>(panel, "weekDaysList").SetItemChecked((int)DayOfWeek.Tuesday, true);
            Assert.Equal(new List<DayOfWeek> { DayOfWeek.Tuesday }, Assert.IsType<WeeklyRecurrence>(last.GetRule()).Days);

            SetTime(Field<DateTimePicker>(panel, "startTimePicker"), new TimeSpan(23, 30, 0));
            Field<CheckBox>(panel, "wakeAtEndCheckBox").Checked = true;

            // Changing the start time and the wake box keeps the chosen weekday, and the untouched
            // end stays 06:00.
            Assert.Equal(new List<DayOfWeek> { DayOfWeek.Tuesday }, Assert.IsType<WeeklyRecurrence>(last.GetRule()).Days);
            Assert.Equal(new TimeSpan(23, 30, 0), last.GetStartTime());
            Assert.Equal(new TimeSpan(6, 0, 0), last.GetEndTime());
            Assert.True(last.IsWakeAtEnd());
            Assert.True(last.IsEnabled());
        }

        [Fact]
        public void WakeSchedulePanelReportsTheMonthlyRuleAndTimesTheUserSet()
        {
            WakeSchedulePanel panel = new WakeSchedulePanel();
            host.Controls.Add(panel);
            panel.LoadSnapshot(new StayAwakeSchedule(new TimeSpan(7, 0, 0)) { IsEnabled = true });
            ScheduleChangedArgs last = null;
            panel.AddScheduleChangedHandler((s, e) => last = e);

            Field<ComboBox>(panel, "frequencyComboBox").SelectedIndex = 2;
            // Item 14 is day 15: items start at zero, month days at one. Index 2 of
            // frequencyComboBox gives a MonthlyRecurrence.
            Field<CheckedListBox>(panel, "monthDaysListBox").SetItemChecked(14, true);
            SetTime(Field<DateTimePicker>(panel, "endTimePicker"), new TimeSpan(1, 30, 0));

            Assert.Equal(new List<int> { 15 }, Assert.IsType<MonthlyRecurrence>(last.GetRule()).Days);
            Assert.Equal(new TimeSpan(7, 0, 0), last.GetStartTime());
            // An end of 01:30, earlier than the 07:00 start, is reported as set.
            Assert.Equal(new TimeSpan(1, 30, 0), last.GetEndTime());
            Assert.True(last.IsEnabled());
        }

        [Fact]
        public void AllDaysBoxChecksEveryDayThenClearsThem()
        {
            WakeSchedulePanel panel = new WakeSchedulePanel();
            host.Controls.Add(panel);
            // The weekly rule starts with no days, so the first click checks all seven.
            panel.LoadSnapshot(new StayAwakeSchedule(new TimeSpan(7, 0, 0)) { RecurrenceRule = new WeeklyRecurrence() });
            List<ScheduleChangedArgs> changes = new List<ScheduleChangedArgs>();
            panel.AddScheduleChangedHandler((s, e) => changes.Add(e));
            CheckBox all = Field<CheckBox>(panel, "allDaysCheckBox");

            UserClick(all);
            Assert.Equal(7, Assert.IsType<WeeklyRecurrence>(Assert.Single(changes).GetRule()).Days.Count);
            Assert.Equal(CheckState.Checked, all.CheckState);

            // A second click clears every day and unticks the box.
            UserClick(all);
            Assert.Empty(Assert.IsType<WeeklyRecurrence>(changes[1].GetRule()).Days);
            Assert.Equal(CheckState.Unchecked, all.CheckState);
        }
    }
}
