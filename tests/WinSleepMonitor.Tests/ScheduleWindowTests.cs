/*
 * Drives the sleep and wake schedule windows through their buttons, grids and edit panels,
 * reaching their private controls and lists through the harness's reflection helper Field. Each
 * window is opened from the client view only once the session's stamp for that list is no longer
 * DateTime.MinValue. The tests follow the window's RemoteEditStatusBar as edits become Unsent,
 * Sent, Accepted, Rejected or Discarded, or return to None. A second PowerMonitor on the same host
 * and port changes the agent's lists using the session's current stamps, so the window's own later
 * send, Apply or Refresh meets a list it did not write. PollRarely and disabling the monitor keep
 * background polls from interleaving with those steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Configuration;
using Data;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The sleep and wake schedules windows, opened from the client view and used as a user would.
    /// </summary>
    public class ScheduleWindowTests : WindowHarness
    {
        private SleepSchedulesForm OpenSleepSchedules()
        {
            // Waiting for the stamp first means the window opens on lists the session has already
            // read; Single then fails the test unless exactly one such window is open.
            PumpUntil(() => Session.SleepSchedulesStamp != DateTime.MinValue);
            Field<Button>(view, "sleepSchedulesButton").PerformClick();
            return Application.OpenForms.OfType<SleepSchedulesForm>().Single();
        }

        private WakeSchedulesForm OpenWakeSchedules()
        {
            PumpUntil(() => Session.WakeSchedulesStamp != DateTime.MinValue);
            Field<Button>(view, "wakeSchedulesButton").PerformClick();
            return Application.OpenForms.OfType<WakeSchedulesForm>().Single();
        }

        private static void Click(object owner, string button)
        {
            Field<Button>(owner, button).PerformClick();
        }

        /// <summary>
        /// The two windows name their status bars differently, so the caller passes the field name:
        /// "remoteEditStatusBar" for sleep, "barResult" for wake.
        /// </summary>
        private static ModificationState State(Form form, string bar)
        {
            return Field<RemoteEditStatusBar>(form, bar).ModificationState;
        }

        // Stops the background polls (after the one that a new interval starts), so that only the
        // test's own steps reach the agent.
        private void PollRarely()
        {
            monitor.SetInterval(TimeSpan.FromHours(1));
            // Half a second for that one poll to finish, so it does not land among the test's own
            // steps.
            PumpFor(500);
        }

        // Another program changes the client's lists through the agent, based on its current stamps.
        private PowerMonitor OtherClient()
        {
            // Built directly rather than through AddEntry, so it is not placed in
            // SessionLogger.Entries.
            return new PowerMonitor(AgentFixture.Host, false, monitor.GetPort());
        }

        private void OtherClientSendsOneSleepSchedule()
        {
            SleepPolicySchedule theirs = new SleepPolicySchedule(new TimeSpan(1, 0, 0), new TimeSpan(2, 0, 0), MonitorSession.FindDefaultPolicy(Session.PowerPlans));
            // The stamp passed is the one the session still holds, so once this send succeeds, the
            // stamp the open window's edits are based on is outdated.
            Assert.True(OtherClient().SendSleepSchedules(Session.SleepSchedulesStamp, new List<string> { theirs.Serialize() }, Session.PowerPlans.Select(p => p.Serialize()).ToList()));
        }

        // --- sleep schedules window ---

        [Fact]
        public void DuplicateInsertsACopyAfterTheCurrentSchedule()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            List<SleepPolicySchedule> schedules = Field<List<SleepPolicySchedule>>(form, "mySchedules");
            SleepSchedulesGridView grid = Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView");
            Click(form, "newButton");
            Click(form, "newButton");
            // Set on the list object itself, so the copy can be told apart from a freshly created
            // schedule by its start time.
            schedules[0].StartTime = new TimeSpan(20, 0, 0);
            grid.SelectSchedule(schedules[0]);

            // Duplicate asks for confirmation in a modal window, which AnswerYes answers. The copy
            // must land at index 1, right after the selected first schedule, with the same start
            // time but its own ScheduleId.
            AnswerYes(() => Click(form, "duplicateButton"));

            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(schedules[0].StartTime, schedules[1].StartTime);
            Assert.NotEqual(schedules[0].ScheduleId, schedules[1].ScheduleId);
            Assert.Equal(ModificationState.Unsent, State(form, "remoteEditStatusBar"));
        }

        [Fact]
        public void MoveUpAndDownTakeTheCurrentScheduleAlong()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            List<SleepPolicySchedule> schedules = Field<List<SleepPolicySchedule>>(form, "mySchedules");
            SleepSchedulesGridView grid = Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView");
            Click(form, "newButton");
            Click(form, "newButton");
            SleepPolicySchedule second = schedules[1];
            // A new schedule becomes the current one, so after two clicks the second is selected.
            Assert.Same(second, grid.CurrentSleepSchedule);

            Click(form, "moveUpButton");
            Assert.Same(second, schedules[0]);
            Assert.Same(second, grid.CurrentSleepSchedule);
            // The row's Tag holds the schedule object itself, so the grid's rows are reordered
            // along with the list.
            Assert.Same(second, grid.Rows[0].Tag);

            Click(form, "moveDownButton");
            Assert.Same(second, schedules[1]);
            Assert.Same(second, grid.CurrentSleepSchedule);
        }

        [Fact]
        public void AnEditInTheSchedulePanelChangesTheCurrentScheduleAndItsRow()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            SleepSchedulesGridView grid = Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView");
            SchedulePanel panel = Field<SchedulePanel>(form, "sleepScheduleSelector");
            Click(form, "newButton");

            // Each control write is handled by the panel straight away, with no pumping, and lands
            // on the grid's current schedule.
            Field<TimePicker>(panel, "startTimePicker").SetTime(new TimeSpan(23, 30, 0));
            Field<CheckBox>(panel, "enabledCheckBox").Checked = false;
            // Mode index 1 must give a WeeklyRecurrence, or the cast in the asserts below throws.
            Field<ComboBox>(panel, "modeComboBox").SelectedIndex = 1;
            // The item index is (int)DayOfWeek.Monday, which is 1, so the day list is expected to
            // run in DayOfWeek order from Sunday at 0.
            Field<CheckedListBox>(panel, "weekDaysList").SetItemChecked((int)DayOfWeek.Monday, true);

            Assert.Equal(new TimeSpan(23, 30, 0), grid.CurrentSleepSchedule.StartTime);
            Assert.False(grid.CurrentSleepSchedule.IsEnabled);
            Assert.Equal(new[] { DayOfWeek.Monday }, ((WeeklyRecurrence)grid.CurrentSleepSchedule.RecurrenceRule).Days.ToArray());
            // Cells 0, 1 and 2 hold the enabled flag, the recurrence summary and the start time.
            // Adding 23.5 hours to today gives 23:30, shown in the current culture's short time
            // format.
            Assert.Equal(grid.CurrentSleepSchedule.RecurrenceRule.Summary(), grid.CurrentRow.Cells[1].Value);
            Assert.Equal(DateTime.Today.AddHours(23.5).ToShortTimeString(), grid.CurrentRow.Cells[2].Value);
            Assert.Equal(false, grid.CurrentRow.Cells[0].Value);
        }

        [Fact]
        public void TheEnabledCheckInTheGridChangesTheScheduleAndThePanel()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            SleepSchedulesGridView grid = Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView");
            Click(form, "newButton");
            // Sent and accepted first, so the Unsent state asserted at the end can only come from
            // the check click.
            Field<Button>(Field<RemoteEditStatusBar>(form, "remoteEditStatusBar"), "sendButton").PerformClick();
            PumpUntil(() => State(form, "remoteEditStatusBar") == ModificationState.Accepted);

            // A click on the check, as the grid receives it.
            grid.CurrentCell = grid.Rows[0].Cells[0];
            // OnCellContentClick is protected, so it is invoked by reflection. Writing the cell's
            // Value would not raise CellContentClick, the event that a real click on the check
            // raises.
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });

            Assert.False(grid.CurrentSleepSchedule.IsEnabled);
            Assert.False(Field<CheckBox>(Field<SchedulePanel>(form, "sleepScheduleSelector"), "enabledCheckBox").Checked);
            Assert.Equal(ModificationState.Unsent, State(form, "remoteEditStatusBar"));
        }

        [Fact]
        public void APlanCreatedChosenRenamedAndDeletedFollowsTheSchedule()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            SleepSchedulesGridView grid = Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView");
            SleepPolicyPanel panel = Field<SleepPolicyPanel>(form, "sleepPolicyPanel");
            ComboBox plans = Field<ComboBox>(panel, "cbxSleepPolicy");
            Click(form, "newButton");
            // The plan that New gave the schedule; the schedule must fall back to it once the
            // created plan is deleted.
            PowerPlan defaultPlan = grid.CurrentSleepSchedule.SleepPolicy;

            Click(panel, "btnCreateSleepPolicy");
            PowerPlan created = Field<List<PowerPlan>>(form, "myPowerPlans").Last();
            // The combo box holds plan names. Choosing the first item before the created one makes
            // the second assignment a real change, whichever item creating left selected.
            plans.SelectedItem = plans.Items[0];
            plans.SelectedItem = created.Name();
            Assert.Same(created, grid.CurrentSleepSchedule.SleepPolicy);

            // The rename dialog is modal, so this timer, which keeps ticking while the dialog's
            // loop pumps messages, types the new name and closes the dialog with OK. Ticks that
            // find no dialog do nothing.
            using (Timer answer = new Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    RenameSleepPolicyDialog dialog = Application.OpenForms.OfType<RenameSleepPolicyDialog>().FirstOrDefault();
                    if (dialog != null)
                    {
                        dialog.SetPolicyName("renamed");
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                answer.Start();
                Click(panel, "btnRenameSleepPolicy");
            }
            Assert.Equal("renamed", created.Name());
            // Cell 5 shows the plan name, so the rename must reach both the plan object and the
            // row.
            Assert.Equal("renamed", grid.CurrentRow.Cells[5].Value);

            // Deleting the plan in use asks for confirmation and puts the schedule back on the
            // plan it had before.
            AnswerYes(() => Click(panel, "btnDeleteSleepPolicy"));
            Assert.Same(defaultPlan, grid.CurrentSleepSchedule.SleepPolicy);
            Assert.Equal(defaultPlan.Name(), grid.CurrentRow.Cells[5].Value);
            Assert.DoesNotContain(created, Field<List<PowerPlan>>(form, "myPowerPlans"));
        }

        [Fact]
        public void AnEditedLimitIsSentWithThePlan()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "remoteEditStatusBar");
            Click(form, "newButton");
            NumericUpDown standby = Field<NumericUpDown>(Field<SleepPolicyPanel>(form, "sleepPolicyPanel"), "numACSTandard");

            // numACSTandard feeds the plan's ac_standby limit, as the last assert checks once the
            // send is accepted.
            standby.Value = 42;
            Assert.Equal(ModificationState.Unsent, bar.ModificationState);
            Field<Button>(bar, "sendButton").PerformClick();

            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
            // The schedule made above is the only one in the session's list.
            Assert.Equal(42f, Session.Schedules.Single().SleepPolicy.Limits.ac_standby);
        }

        [Fact]
        public void ARefusedSendShowsRejectedWithTheEditsUntilApplyBringsTheFreshList()
        {
            // With polls rare, no background poll comes between the other client's change and this
            // window's send.
            PollRarely();
            SleepSchedulesForm form = OpenSleepSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "remoteEditStatusBar");
            Click(form, "newButton");
            Click(form, "newButton");
            OtherClientSendsOneSleepSchedule();

            Field<Button>(bar, "sendButton").PerformClick();
            // A fixed wait rather than PumpUntil, so the assert sees whatever state the send has
            // reached after one second.
            PumpFor(1000);
            Assert.Equal(ModificationState.Rejected, bar.ModificationState);
            // A refused send keeps both unsent schedules in the window.
            Assert.Equal(2, Field<List<SleepPolicySchedule>>(form, "mySchedules").Count);

            // Apply after a refused send replaces the edits with the agent's single 1:00 schedule
            // and clears the bar to None. Apply over unsent edits, in the test further down,
            // leaves the bar Discarded instead.
            Click(form, "applyButton");
            PumpUntil(() => Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView").Rows.Count == 1);
            Assert.Equal(new TimeSpan(1, 0, 0), Field<List<SleepPolicySchedule>>(form, "mySchedules").Single().StartTime);
            Assert.Equal(ModificationState.None, bar.ModificationState);
        }

        [Fact]
        public void AnEditMadeJustAfterASendOutlivesTheSendTimersTick()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "remoteEditStatusBar");
            Click(form, "newButton");
            // The first send is accepted before the second New, so the second schedule is an edit
            // made after that send.
            Field<Button>(bar, "sendButton").PerformClick();
            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
            Click(form, "newButton");

            // RemoteApplyTimer_Tick is private and is called directly, as the send's timer would
            // call it, with a null sender. It must not take back the edit made after the send.
            form.GetType().GetMethod("RemoteApplyTimer_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            PumpFor(1000);

            Assert.Equal(ModificationState.Unsent, bar.ModificationState);
            Assert.Equal(2, Field<List<SleepPolicySchedule>>(form, "mySchedules").Count);
        }

        [Fact]
        public void ASendIsAcceptedThoughTheViewReReadTheListsBeforeThePoll()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "remoteEditStatusBar");
            Click(form, "newButton");
            // Disabled so that no poll reports on the send until the stamp has changed.
            monitor.SetEnabled(false);
            // The stamp the send is based on.
            DateTime sent = Session.SleepSchedulesStamp;
            Field<Button>(bar, "sendButton").PerformClick();
            Assert.Equal(ModificationState.Sent, bar.ModificationState);

            // A journal change: the view reads everything again, the lists included.
            monitor.Raise(new MonitorEventArgs(monitor.LastEvent, false, true, false, false));
            // Waits until the view's re-read has replaced that stamp. Only then are polls allowed
            // again, and the send must still end Accepted.
            PumpUntil(() => Session.SleepSchedulesStamp != sent);
            monitor.SetEnabled(true);

            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
        }

        [Fact]
        public void ApplyFetchesTheListsAnotherClientChanged()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            // Disabled first, so that only Apply reads the agent's lists.
            monitor.SetEnabled(false);
            Click(form, "newButton");
            Click(form, "newButton");
            OtherClientSendsOneSleepSchedule();

            Click(form, "applyButton");

            PumpUntil(() => Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView").Rows.Count == 1);
            Assert.Equal(new TimeSpan(1, 0, 0), Field<List<SleepPolicySchedule>>(form, "mySchedules").Single().StartTime);
            // The two unsent schedules are dropped for the agent's list, and the bar records that
            // with Discarded.
            Assert.Equal(ModificationState.Discarded, State(form, "remoteEditStatusBar"));
        }

        [Fact]
        public void UndoDropsTheUnsentSleepEdits()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "remoteEditStatusBar");
            Click(form, "newButton");

            // The window opened with no schedules, so undoing the single New leaves both the list
            // and the grid empty.
            Field<Button>(bar, "undoButton").PerformClick();

            Assert.Empty(Field<List<SleepPolicySchedule>>(form, "mySchedules"));
            Assert.Equal(0, Field<SleepSchedulesGridView>(form, "sleepSchedulesGridView").Rows.Count);
            Assert.Equal(ModificationState.None, bar.ModificationState);
        }

        [Fact]
        public void TheDetailedViewShowsTheTextPanelAndIsRemembered()
        {
            SleepSchedulesForm form = OpenSleepSchedules();
            CheckBox detailed = Field<CheckBox>(form, "detailedViewCheckBox");
            Panel text = Field<Panel>(form, "plainTextSleepPolicyPanel");

            // Checking the box adds the text panel to the form and stores the choice in the
            // client's settings.
            detailed.Checked = true;
            Assert.True(form.Controls.Contains(text) && text.Visible);
            Assert.True(monitor.Settings.ShowSleepSchedulesHelp);

            // The close button disposes the window, so the one opened next is a new form that
            // takes its checked state from ShowSleepSchedulesHelp.
            Click(form, "closeButton");
            Assert.True(form.IsDisposed);
            form = OpenSleepSchedules();
            detailed = Field<CheckBox>(form, "detailedViewCheckBox");
            text = Field<Panel>(form, "plainTextSleepPolicyPanel");
            Assert.True(detailed.Checked && form.Controls.Contains(text));
            Assert.True(monitor.Settings.ShowSleepSchedulesHelp);

            // Unchecking takes the panel out of the form's controls rather than only hiding it.
            detailed.Checked = false;
            Assert.False(form.Controls.Contains(text));
            Assert.False(monitor.Settings.ShowSleepSchedulesHelp);
        }

        // --- wake schedules window ---

        [Fact]
        public void RemoveTakesTheCurrentWakeScheduleOut()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            WakeSchedulesGridView grid = Field<WakeSchedulesGridView>(form, "grdMain");
            List<StayAwakeSchedule> schedules = Field<List<StayAwakeSchedule>>(form, "clientWakeSchedules");
            Click(form, "btnAdd");
            Click(form, "btnAdd");
            StayAwakeSchedule first = schedules[0];

            // After two adds the second schedule is current, so Remove, confirmed by AnswerYes,
            // leaves the first as both the only schedule and the current record.
            AnswerYes(() => Click(form, "btnRemove"));

            Assert.Same(first, schedules.Single());
            Assert.Equal(1, grid.Rows.Count);
            Assert.Same(first, grid.GetCurrentRecord());
        }

        [Fact]
        public void MoveUpAndDownTakeTheCurrentWakeScheduleAlong()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            WakeSchedulesGridView grid = Field<WakeSchedulesGridView>(form, "grdMain");
            List<StayAwakeSchedule> schedules = Field<List<StayAwakeSchedule>>(form, "clientWakeSchedules");
            Click(form, "btnAdd");
            Click(form, "btnAdd");
            // The second schedule is current after the adds; moving it up and then down keeps it
            // selected.
            StayAwakeSchedule second = schedules[1];

            Click(form, "btnMoveUp");
            Assert.Same(second, schedules[0]);
            Assert.Same(second, grid.GetCurrentRecord());

            Click(form, "btnMoveDown");
            Assert.Same(second, schedules[1]);
            Assert.Same(second, grid.GetCurrentRecord());
        }

        [Fact]
        public void AnEditInTheWakePanelChangesTheCurrentScheduleAndItsRow()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            WakeSchedulesGridView grid = Field<WakeSchedulesGridView>(form, "grdMain");
            Click(form, "btnAdd");

            // Setting the wake panel's start time updates WakeTime on the current record and its
            // time cell, column 2, at once.
            Field<TimePicker>(Field<WakeSchedulePanel>(form, "wakeSchedulePanel"), "startTimePicker").SetTime(new TimeSpan(5, 45, 0));

            Assert.Equal(new TimeSpan(5, 45, 0), grid.GetCurrentRecord().WakeTime);
            Assert.Equal(DateTime.Today.Add(new TimeSpan(5, 45, 0)).ToShortTimeString(), grid.CurrentRow.Cells[2].Value);
        }

        [Fact]
        public void AChangedTaskMarksTheListUnsent()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            WakeSchedulesGridView grid = Field<WakeSchedulesGridView>(form, "grdMain");
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "barResult");
            Click(form, "btnAdd");
            // Sent and accepted first, so the only edit pending afterwards is the task change.
            Field<Button>(bar, "sendButton").PerformClick();
            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
            CheckBox taskEnabled = Field<CheckBox>(Field<TaskPanel>(form, "taskPanel"), "enabledCheckBox");

            // Toggled rather than set, so the state changes whatever the new schedule's task
            // started with.
            taskEnabled.Checked = !taskEnabled.Checked;

            Assert.Equal(taskEnabled.Checked, grid.GetCurrentRecord().Task.Enabled);
            Assert.Equal(ModificationState.Unsent, bar.ModificationState);
        }

        [Fact]
        public void UndoDropsTheUnsentWakeEdits()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "barResult");
            Click(form, "btnAdd");

            // The window opened with none, so undo leaves only the empty list.
            Field<Button>(bar, "undoButton").PerformClick();

            Assert.Empty(Field<List<StayAwakeSchedule>>(form, "clientWakeSchedules"));
            Assert.Equal(0, Field<WakeSchedulesGridView>(form, "grdMain").Rows.Count);
            Assert.Equal(ModificationState.None, bar.ModificationState);
        }

        [Fact]
        public void RefreshFetchesTheWakeListAnotherClientChanged()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            // Disabled so that only Refresh reads the agent's wake list. The other client's 4:00
            // schedule then replaces the window's list, matched by ScheduleId.
            monitor.SetEnabled(false);
            StayAwakeSchedule theirs = new StayAwakeSchedule(new TimeSpan(4, 0, 0));
            Assert.True(OtherClient().SendWakeSchedules(Session.WakeSchedulesStamp, new List<string> { theirs.Serialize() }));

            Click(form, "btnRefresh");

            PumpUntil(() => Field<WakeSchedulesGridView>(form, "grdMain").Rows.Count == 1);
            Assert.Equal(theirs.ScheduleId, Field<List<StayAwakeSchedule>>(form, "clientWakeSchedules").Single().ScheduleId);
        }

        [Fact]
        public void AnEditAfterRefreshOutlivesTheNextPoll()
        {
            PollRarely();
            WakeSchedulesForm form = OpenWakeSchedules();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "barResult");
            Assert.True(OtherClient().SendWakeSchedules(Session.WakeSchedulesStamp, new List<string> { new StayAwakeSchedule(new TimeSpan(4, 0, 0)).Serialize() }));
            // Refresh loads the other client's one schedule, and the add after it makes two
            // schedules that are unsent.
            Click(form, "btnRefresh");
            PumpUntil(() => Field<WakeSchedulesGridView>(form, "grdMain").Rows.Count == 1);
            Click(form, "btnAdd");

            // Back to 200 ms: the new interval starts a poll, and a second of pumping gives room
            // for several more. None of them may replace the window's two schedules with the
            // agent's one.
            monitor.SetInterval(TimeSpan.FromMilliseconds(200));
            PumpFor(1000);

            Assert.Equal(ModificationState.Unsent, bar.ModificationState);
            Assert.Equal(2, Field<List<StayAwakeSchedule>>(form, "clientWakeSchedules").Count);
        }

        [Fact]
        public void TheEventTraceCheckBoxShowsTheTraceAndIsRemembered()
        {
            WakeSchedulesForm form = OpenWakeSchedules();
            CheckBox trace = Field<CheckBox>(form, "btnShowWindowsTask");
            Panel panel = Field<Panel>(form, "pnlEventTrace");

            // The event-trace check box is named btnShowWindowsTask. Like the sleep window's
            // detailed view, it adds the panel and stores the choice, here in
            // ShowWakeSchedulesHelp.
            trace.Checked = true;
            Assert.True(form.Controls.Contains(panel) && panel.Visible);
            Assert.True(monitor.Settings.ShowWakeSchedulesHelp);

            // Closed with Close rather than a button, and a new window is then opened to read the
            // stored choice.
            form.Close();
            form = OpenWakeSchedules();
            trace = Field<CheckBox>(form, "btnShowWindowsTask");
            panel = Field<Panel>(form, "pnlEventTrace");
            Assert.True(trace.Checked && form.Controls.Contains(panel));
            Assert.True(monitor.Settings.ShowWakeSchedulesHelp);

            trace.Checked = false;
            Assert.False(form.Controls.Contains(panel));
            Assert.False(monitor.Settings.ShowWakeSchedulesHelp);
        }
    }
}
