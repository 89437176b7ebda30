/*
 * Exercises the client view against the agent as a user would: putting the machine to sleep,
 * sending a sleep and a wake schedule from their windows, exporting the journal, drawing the
 * history chart and reopening windows after a restart. WindowHarness has already opened the main
 * window and the client's view, polling every 200 ms, and SleepAndWake gives the tests that need
 * one a history of three activities.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using App.Configuration;
using Data;
using Localization;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The view's buttons and windows pressed as a user would.
    /// </summary>
    public class WindowTests : WindowHarness
    {
        [Fact]
        public void SleepInTheClientViewSuspendsTheAgentAndTheViewShowsIt()
        {
            Label lastSleep = Field<Label>(view, "lastSleepLabel");
            // Empty until the session has seen a sleep.
            Assert.Equal(string.Empty, lastSleep.Text);

            SleepAndWake();

            // Activities[1] is the sleep, between the two awake entries.
            Assert.Equal(MachinePowerState.Suspended, Session.Activities[1].GetPowerState());
            // The label updates on a later pass of the UI queue, so the test waits for text before
            // comparing it.
            PumpUntil(() => lastSleep.Text.Length > 0);
            Assert.Equal(TextFormatter.FormatDateTime(Session.LastSleep), lastSleep.Text);
        }

        [Fact]
        public void ASleepScheduleSentFromItsWindowIsAccepted()
        {
            Field<Button>(view, "sleepSchedulesButton").PerformClick();
            SleepSchedulesForm form = Application.OpenForms.OfType<SleepSchedulesForm>().Single();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "remoteEditStatusBar");

            Field<Button>(form, "newButton").PerformClick();
            Assert.Equal(ModificationState.Unsent, bar.ModificationState);
            Field<Button>(bar, "sendButton").PerformClick();
            // The click sets Sent at once, before any pumping; Accepted comes only after the agent
            // answers.
            Assert.Equal(ModificationState.Sent, bar.ModificationState);

            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
            Assert.Single(Session.Schedules);
        }

        [Fact]
        public void AWakeScheduleSentFromItsWindowIsAccepted()
        {
            Field<Button>(view, "wakeSchedulesButton").PerformClick();
            WakeSchedulesForm form = Application.OpenForms.OfType<WakeSchedulesForm>().Single();
            RemoteEditStatusBar bar = Field<RemoteEditStatusBar>(form, "barResult");

            Field<Button>(form, "btnAdd").PerformClick();
            Assert.Equal(ModificationState.Unsent, bar.ModificationState);
            // The times are set with the arrow keys: the wake time from 7:00 to 6:45, the
            // stay-awake time from 0:00 to 1:30.
            WakeSchedulePanel panel = Field<WakeSchedulePanel>(form, "wakeSchedulePanel");
            TimePicker wake = Field<TimePicker>(panel, "startTimePicker");
            // Given the expected 6:45, Down on the hour takes 7 to 6, and fifteen Downs on the
            // minutes take 0 round to 45. So each press moves one unit and the minutes wrap, and
            // the thirty Ups likewise give the 30 minutes of 1:30.
            PressKey(wake, Keys.Right);
            PressKey(wake, Keys.Down);
            PressKey(wake, Keys.Right);
            PressKey(wake, Keys.Down, 15);
            TimePicker stayAwake = Field<TimePicker>(panel, "endTimePicker");
            PressKey(stayAwake, Keys.Right);
            PressKey(stayAwake, Keys.Up);
            PressKey(stayAwake, Keys.Right);
            PressKey(stayAwake, Keys.Up, 30);
            Field<Button>(bar, "sendButton").PerformClick();
            Assert.Equal(ModificationState.Sent, bar.ModificationState);

            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
            StayAwakeSchedule sent = Session.WakeSchedules.Single();
            Assert.Equal(new TimeSpan(6, 45, 0), sent.WakeTime);
            Assert.Equal(new TimeSpan(1, 30, 0), sent.StayAwakeDuration);
        }

        [Fact]
        public void TheJournalExportWritesOneLinePerEvent()
        {
            SleepAndWake();
            Field<Button>(view, "sleepJournalButton").PerformClick();
            SleepJournalForm journal = Application.OpenForms.OfType<SleepJournalForm>().Single();

            StringWriter csv = new StringWriter();
            Field<SleepJournalGridView>(journal, "grdEvents").Export(csv, null);

            // Equal compares whole sequences, so the export must hold exactly one non-empty line
            // per activity and no header. Only each line's first two fields are compared: the time
            // in the invariant sortable "s" format, and the power state.
            string[] lines = csv.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(Session.Activities.Select(a => a.Time().ToString("s", CultureInfo.InvariantCulture) + "," + a.GetPowerState()),
                lines.Select(l => string.Join(",", l.Split(',').Take(2))));
        }

        [Fact]
        public void TheGraphHoldsABarForEachSpanOfTheHistory()
        {
            SleepAndWake();
            Chart chart = Field<Chart>(Field<TimeSeriesGraphControl>(view, "graphControl"), "Chart");

            // Awake until the sleep, asleep until the wake, awake since: one bar per entry.
            PumpUntil(() => chart.Series.FindByName(StringTable.PowerState()).Points.Count == 3);
            Series states = chart.Series.FindByName(StringTable.PowerState());
            // Activity times are cut to whole seconds, so 10:15:30.7 becomes 10:15:30. Each
            // point's X value gives the date as an OLE Automation date and its first Y value gives
            // the time of day, and the two are joined for comparison.
            Assert.Equal(Session.Activities.Select(a => new DateTime(a.Time().Ticks - a.Time().Ticks % TimeSpan.TicksPerSecond)),
                states.Points.Select(p => DateTime.FromOADate(p.XValue).Date + DateTime.FromOADate(p.YValues[0]).TimeOfDay));
        }

        [Fact]
        public void TheWindowsOpenAtCloseAreOpenAgainAfterTheNextStart()
        {
            Field<Button>(view, "sleepJournalButton").PerformClick();
            // Closing the main window stores which windows were open, and Load reads them back
            // into the entries.
            mainForm.Close();

            SessionLogger.Load();
            PowerMonitor loaded = SessionLogger.Entries.Single();
            // Dispose disables only the harness's own monitor, so the loaded entry is disabled
            // here.
            loaded.SetEnabled(false);
            Assert.True(loaded.Settings.ClientViewWindow.IsOpen);
            Assert.True(loaded.Settings.SleepJournalWindow.IsOpen);
            // The wake schedules window was never opened in this test.
            Assert.False(loaded.Settings.WakeSchedulesWindow.IsOpen);
        }
    }
}
