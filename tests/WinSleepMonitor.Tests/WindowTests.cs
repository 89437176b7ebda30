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
using Localization;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The windows joined as the program joins them: a main window with one client on the agent
    /// stand-in, its client view opened by a double-click, and the view's buttons pressed.
    /// Confirmation boxes are answered Yes by a timer.
    /// </summary>
    public class WindowTests : IDisposable
    {
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        private readonly AgentFixture agent = new AgentFixture();
        private readonly string oldPath = SessionLogger.ConfigPath;
        private readonly List<PowerMonitor> oldEntries = SessionLogger.Entries;
        private readonly PowerMonitor monitor;
        private readonly MainForm mainForm;
        private readonly ClientViewForm view;

        public WindowTests()
        {
            SessionLogger.ConfigPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "test.cfg");
            SessionLogger.Entries = new List<PowerMonitor>();
            monitor = SessionLogger.AddEntry(AgentFixture.Host, false, agent.Port, false);
            monitor.apj(TimeSpan.FromMilliseconds(200));
            monitor.api(true);
            mainForm = new MainForm();
            mainForm.Show();
            object grid = Field<object>(mainForm, "scheduleGrid");
            grid.GetType().GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
            view = Application.OpenForms.OfType<ClientViewForm>().Single();
        }

        public void Dispose()
        {
            try
            {
                if (!mainForm.IsDisposed)
                {
                    mainForm.Close();
                }
            }
            finally
            {
                monitor.api(false);
                agent.Dispose();
                SessionLogger.IsShuttingDown = false;
                SessionLogger.ConfigPath = oldPath;
                SessionLogger.Entries = oldEntries;
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private MonitorSession Session
        {
            get { return Field<MonitorSession>(view, "session"); }
        }

        // Runs the UI thread's queue until the condition holds.
        private static void PumpUntil(Func<bool> condition)
        {
            DateTime end = DateTime.Now + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static void AnswerYes(Action action)
        {
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (open.Modal)
                        {
                            open.DialogResult = DialogResult.Yes;
                        }
                    }
                };
                answer.Start();
                action();
            }
        }

        private void SleepAndWake()
        {
            AnswerYes(() => Field<Button>(view, "sleepButton").PerformClick());
            PumpUntil(() => Session.Activities.Count == 3 && Session.yn > Session.ym);
        }

        [Fact]
        public void SleepInTheClientViewSuspendsTheAgentAndTheViewShowsIt()
        {
            Label lastSleep = Field<Label>(view, "lastSleepLabel");
            Assert.Equal(string.Empty, lastSleep.Text);

            SleepAndWake();

            Assert.Equal(MachinePowerState.Suspended, Session.Activities[1].GetPowerState());
            PumpUntil(() => lastSleep.Text.Length > 0);
            Assert.Equal(TextFormatter.auw(Session.ym), lastSleep.Text);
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
            Field<Button>(bar, "sendButton").PerformClick();
            Assert.Equal(ModificationState.Sent, bar.ModificationState);

            PumpUntil(() => bar.ModificationState == ModificationState.Accepted);
            Assert.Single(Session.ModWakeSchedules);
        }

        [Fact]
        public void TheJournalExportWritesOneLinePerEvent()
        {
            SleepAndWake();
            Field<Button>(view, "sleepJournalButton").PerformClick();
            SleepJournalForm journal = Application.OpenForms.OfType<SleepJournalForm>().Single();

            StringWriter csv = new StringWriter();
            Field<SleepJournalGridView>(journal, "grdEvents").Export(csv, null);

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
            Assert.Equal(Session.Activities.Select(a => new DateTime(a.Time().Ticks - a.Time().Ticks % TimeSpan.TicksPerSecond)),
                states.Points.Select(p => DateTime.FromOADate(p.XValue).Date + DateTime.FromOADate(p.YValues[0]).TimeOfDay));
        }

        [Fact]
        public void TheWindowsOpenAtCloseAreOpenAgainAfterTheNextStart()
        {
            Field<Button>(view, "sleepJournalButton").PerformClick();
            mainForm.Close();

            SessionLogger.Load();
            PowerMonitor loaded = SessionLogger.Entries.Single();
            loaded.api(false);
            Assert.True(loaded.Settings.ClientViewWindow.bcs);
            Assert.True(loaded.Settings.SleepJournalWindow.bcs);
            Assert.False(loaded.Settings.WakeSchedulesWindow.bcs);
        }
    }
}
