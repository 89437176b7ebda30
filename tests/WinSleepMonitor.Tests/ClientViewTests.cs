/*
 * Drives the monitor's WinForms windows through their controls, as a user would, against a running
 * agent. Both classes derive from WindowHarness, which supplies view, mainForm, monitor, Session
 * and helpers such as Field, PumpUntil and AnswerYes. Private controls are found by field name,
 * and protected grid handlers are invoked by reflection. ClientViewTests checks the client view's
 * labels, commands, pause and settings dialog. MainWindowTests checks adding, enabling and
 * removing clients and global settings, reading the saved file back through LoadSaved. Drive opens
 * a modal dialog, fills it from a timer tick, and counts any other modal box it has to close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Configuration;
using Data;
using Localization;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The client view's status, commands and settings used as a user would.
    /// </summary>
    public class ClientViewTests : WindowHarness
    {
        [Fact]
        public void TheViewShowsTheAgentsStatusAndSystemInfo()
        {
            Assert.Equal(StringTable.cst() + AgentFixture.Host, view.Text);
            Assert.NotEqual(string.Empty, Session.AgentVersion);
            Assert.Equal(Session.AgentVersion, Field<Label>(view, "clientInfoLabel").Text);
            Assert.Equal(TextFormatter.FormatDateTime(Session.ConnectedSince), Field<Label>(view, "connectedSinceLabel").Text);
            Assert.Equal(TextFormatter.FormatDateTime(Session.LastReport), Field<Label>(view, "lastReportLabel").Text);
            Assert.NotEqual(string.Empty, Field<Label>(view, "lastReportLabel").Text);
            // Cell 5 of the first row fills in asynchronously, so the test pumps messages until it
            // holds a non-empty string instead of asserting at once.
            DataGridViewRow row = Field<Data.ScheduleGrid>(view, "scheduleGrid").Rows[0];
            PumpUntil(() => !string.IsNullOrEmpty(row.Cells[5].Value as string));

            SystemInfoGridView info = Field<SystemInfoGridView>(view, "systemInfoGrid");
            // Eight rows are expected: the computer info followed by the agent info, compared as
            // ordered "key=value" pairs, so both order and content count.
            Assert.Equal(8, info.Rows.Count);
            Assert.Equal(Session.ComputerInfo.Concat(Session.AgentInfo).Select(p => p.Key + "=" + p.Value),
                info.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
            // The agent runs on this machine, so the first row is MachineName with the local
            // machine name.
            Assert.Equal("MachineName=" + Environment.MachineName, info.Rows[0].Cells[0].Value + "=" + info.Rows[0].Cells[1].Value);
        }

        [Fact]
        public void TheTimeZoneWarningShowsOnlyForAClientInAnotherZone()
        {
            // The agent reports the UTC offset of its own process: one started in another zone
            // stands in for a client abroad.
            string zone = Environment.GetEnvironmentVariable("TZ");
            // TZ is set only around the agent's start, because the child process takes the
            // environment at launch; the finally restores the old value, and a null value removes
            // the variable again.
            AgentFixture away;
            Environment.SetEnvironmentVariable("TZ", "Asia/Kathmandu");
            try
            {
                away = new AgentFixture();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TZ", zone);
            }

            using (away)
            {
                Data.ScheduleGrid grid = Field<Data.ScheduleGrid>(mainForm, "scheduleGrid");
                // Adds a second entry for the away agent's port, then invokes the grid's protected
                // OnCellDoubleClick on column 1, row 1, which opens another ClientViewForm; Single
                // picks the one that is not the harness's view.
                grid.AddItem(SessionLogger.AddEntry(AgentFixture.Host, false, away.Port, false), false);
                grid.GetType().GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 1) });
                ClientViewForm awayView = Application.OpenForms.OfType<ClientViewForm>().Single(f => f != view);

                // The warning is expected to name the local offset too, formatted by
                // DurationFormat.
                TimeSpan local = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
                TextBox warning = Field<TextBox>(awayView, "timeZoneWarningTextBox");
                // Kathmandu is five hours forty-five minutes ahead of UTC, hence the +05:45 in the
                // warning text.
                Assert.Equal(new TimeSpan(5, 45, 0), Field<MonitorSession>(awayView, "session").UtcOffset);
                Assert.True(warning.Visible);
                Assert.StartsWith(StringTable.cta() + "+05:45", warning.Text);
                Assert.Contains(StringTable.ctb() + DurationFormat.FormatTimeZoneRelativeApproximate(local), warning.Text);
                // The harness's agent shares this process's zone, so its view shows no warning.
                Assert.False(Field<TextBox>(view, "timeZoneWarningTextBox").Visible);
            }
        }

        [Fact]
        public void HibernateInTheClientViewHibernatesTheAgent()
        {
            AnswerYes(() => Field<Button>(view, "hibernateButton").PerformClick());
            Assert.StartsWith(StringTable.ctx(), Field<Label>(view, "activityLabel").Text);

            // Waits for three activities and for a wake later than the sleep; the agent was
            // started with a one-second wake delay, so this comes soon. Entry 1 is then checked as
            // the hibernation.
            PumpUntil(() => Session.Activities.Count == 3 && Session.LastWake > Session.LastSleep);
            Assert.Equal(MachinePowerState.Hibernating, Session.Activities[1].GetPowerState());
            Assert.Equal(TextFormatter.FormatDateTime(Session.LastSleep), Field<Label>(view, "lastSleepLabel").Text);
        }

        [Fact]
        public void APauseChosenInTheViewKeepsTheAgentAwakeForThatLong()
        {
            // Index 2 of the pause list is the choice that gives the one-hour span asserted below.
            AnswerYes(() => Field<ComboBox>(view, "pauseDurationComboBox").SelectedIndex = 2);

            // The paused look stays once the view has read the pause bounds back from the agent.
            PumpUntil(() => Session.PauseEnd != DateTime.MinValue);
            Assert.Equal(TimeSpan.FromHours(1), Session.PauseEnd - Session.PauseStart);
            Label remaining = Field<Label>(view, "pauseRemainingLabel");
            Assert.True(remaining.Visible);
            // Some seconds of the hour have passed by the time the label is read, so one hour
            // shows as "0:59:" and seconds.
            Assert.StartsWith(StringTable.ctt() + "0:59:", remaining.Text);
            Assert.Equal(AppSettings.PausedColor, Field<Button>(view, "pauseButton").BackColor);
            // The resume button turns orange while paused; the resume test checks both buttons
            // return to SystemColors.Control.
            Assert.Equal(Color.Orange, Field<Button>(view, "resumeButton").BackColor);
        }

        [Fact]
        public void ResumeEndsThePauseAndTheViewsPausedLook()
        {
            AnswerYes(() => Field<Button>(view, "pauseButton").PerformClick());
            // Waits for the pause bounds and for monitor.AwakePolicy, so the resume acts on an
            // established pause.
            PumpUntil(() => Session.PauseEnd != DateTime.MinValue && monitor.AwakePolicy != null);

            AnswerYes(() => Field<Button>(view, "resumeButton").PerformClick());

            PumpUntil(() => monitor.AwakePolicy == null);
            Assert.False(Field<Label>(view, "pauseRemainingLabel").Visible);
            Assert.Equal(SystemColors.Control, Field<Button>(view, "pauseButton").BackColor);
            Assert.Equal(SystemColors.Control, Field<Button>(view, "resumeButton").BackColor);
            Assert.StartsWith(StringTable.ctr(), Field<Label>(view, "activityLabel").Text);
        }

        [Fact]
        public void ResetReadsTheAgentsDataAgainAndTheViewShowsIt()
        {
            // Without polling only the reset brings the agent's news: a second Sleep while the
            // client sleeps is refused with a message.
            monitor.SetEnabled(false);
            // Lets pending work settle after polling stops; only one activity is recorded at that
            // point.
            PumpFor(500);
            Assert.Single(Session.Activities);
            // The first Sleep is accepted and the second returns false, yet the message label
            // stays empty until the reset.
            Assert.True(monitor.SendPowerCommand(MonitorCommand.Sleep));
            Assert.False(monitor.SendPowerCommand(MonitorCommand.Sleep));
            Label message = Field<Label>(view, "messageLabel");
            Assert.Equal(string.Empty, message.Text);

            Field<Button>(view, "resetButton").PerformClick();

            // The Suspended state is asserted straight after the click, while the agent's message
            // is pumped for.
            Assert.Contains(MachinePowerState.Suspended, Session.Activities.Select(a => a.GetPowerState()));
            PumpUntil(() => message.Text == StringTable.ctd() + Session.AgentMessage);
            Assert.NotEqual(string.Empty, Session.AgentMessage);
        }

        [Fact]
        public void PlaySoundIsAcknowledged()
        {
            AnswerYes(() => Field<Button>(view, "playSoundButton").PerformClick());

            Assert.StartsWith(StringTable.cua(), Field<Label>(view, "activityLabel").Text);
            // The command time must fall within the last ten seconds to count as this test's
            // command.
            Assert.True(DateTime.Now - monitor.GetLastCommandTime() < TimeSpan.FromSeconds(10));
        }

        [Fact]
        public void EditSettingsOkRefreshesTheRowAndIsSaved()
        {
            // Filled inside the dialog callback and asserted only after Drive returns.
            List<Label> lowCaptions = null;
            int warnings = Drive<EditClientDialog>(() => Field<Button>(view, "editSettingsButton").PerformClick(), dialog =>
            {
                // Mono draws no text in a label lower than its text.
                lowCaptions = dialog.Controls.OfType<Label>().Where(l => l.Height < l.PreferredHeight).ToList();
                Field<TextBox>(dialog, "nameBox").Text = "Office";
                Field<TextBox>(dialog, "idleBox").Text = "20";
                Field<TimePicker>(dialog, "intervalPicker").SetTime(TimeSpan.FromSeconds(5));
                ((Button)dialog.AcceptButton).PerformClick();
            });

            // No warnings means OK closed the dialog and no other modal box appeared.
            Assert.Equal(0, warnings);
            Assert.Empty(lowCaptions);
            Assert.Equal("Office", Field<Data.ScheduleGrid>(view, "scheduleGrid").Rows[0].Cells[1].Value);
            Assert.Equal(StringTable.cst() + "Office", view.Text);
            // Read back from the saved file, so the checks below are against what was written, not
            // the live object.
            PowerMonitor saved = MainWindowTests.LoadSaved().Single();
            Assert.Equal("Office", saved.GetDisplayName());
            Assert.Equal(20, saved.IdleThreshold);
            Assert.Equal(TimeSpan.FromSeconds(5), saved.GetInterval());
        }

        // Opens a modal dialog and fills it once it is shown; any other box that opens meanwhile
        // is closed and counted.
        internal static int Drive<T>(Action open, Action<T> fill) where T : Form
        {
            int warnings = 0;
            // -1 means fill has not been posted yet; from 0 on it counts the ticks since then.
            int ticksAfterFill = -1;
            // A Forms timer ticks on the UI thread, so it keeps running while open() sits in the
            // modal dialog's message loop.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // A snapshot, because closing a form changes Application.OpenForms during the
                    // loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is T)
                        {
                            if (ticksAfterFill < 0 && form.Visible)
                            {
                                // Run outside the tick, so that the timer still closes boxes it opens.
                                ticksAfterFill = 0;
                                // Posted with BeginInvoke so this tick returns first; boxes that
                                // fill itself opens are then closed by later ticks.
                                form.BeginInvoke(new Action(() => fill((T)form)));
                            }
                            else if (ticksAfterFill >= 0 && ++ticksAfterFill > 40)
                            {
                                // OK did not close it.
                                warnings++;
                                form.Close();
                            }
                        }
                        else if (form.Modal)
                        {
                            warnings++;
                            form.Close();
                        }
                    }
                };
                timer.Start();
                // Blocks until the modal dialog closes; the timer is disposed once it returns.
                open();
            }
            return warnings;
        }
    }

    /// <summary>
    /// The main window's buttons pressed as a user would.
    /// </summary>
    public class MainWindowTests : WindowHarness
    {
        // What the next start would read; the loaded clients do not poll.
        internal static List<PowerMonitor> LoadSaved()
        {
            Assert.True(File.Exists(SessionLogger.ConfigPath));
            // A fresh list replaces the live entries, so the result holds only what Load read;
            // afterwards Entries refers to these loaded objects.
            SessionLogger.Entries = new List<PowerMonitor>();
            SessionLogger.Load();
            SessionLogger.Entries.ForEach(m => m.SetEnabled(false));
            return SessionLogger.Entries;
        }

        private Data.ScheduleGrid Grid
        {
            get { return Field<Data.ScheduleGrid>(mainForm, "scheduleGrid"); }
        }

        [Fact]
        public void AddClientTakesAComputerPickedFromTheScan()
        {
            int warnings = ClientViewTests.Drive<AddClientDialog>(() => Field<Button>(mainForm, "addButton").PerformClick(), dialog =>
            {
                Field<RadioButton>(dialog, "RbtnDomain").Checked = true;
                DataGridView scan = Field<DataGridView>(dialog, "GridAvailable");
                // The scan fills the grid asynchronously, so the test waits for the localhost row
                // before clicking it.
                PumpUntil(() => scan.Rows.Cast<DataGridViewRow>().Any(r => "localhost".Equals(r.Cells[0].Value)));
                int row = scan.Rows.Cast<DataGridViewRow>().First(r => "localhost".Equals(r.Cells[0].Value)).Index;
                // The protected OnCellClick is invoked on the found row so the dialog takes that
                // computer.
                scan.GetType().GetMethod("OnCellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(scan, new object[] { new DataGridViewCellEventArgs(0, row) });
                // Uses the harness agent's port, so the new entry reaches a listening agent.
                Field<Control>(dialog, "TxtPort").Text = monitor.GetPort().ToString();
                Field<CheckBox>(dialog, "ChkEnabled").Checked = true;
                Field<Button>(dialog, "BtnOK").PerformClick();
            });

            Assert.Equal(0, warnings);
            // Index 1, because the harness already holds one entry at index 0.
            PowerMonitor added = SessionLogger.Entries[1];
            Assert.Equal("localhost", added.GetHost());
            Assert.True(added.IsDomainName && added.IsEnabled());
            Assert.Same(added, Grid.Rows[1].Tag);
            // The status of each client reaches its row, the one known before the row was made too.
            PumpUntil(() => Grid.Rows.Cast<DataGridViewRow>().All(r => !string.IsNullOrEmpty(r.Cells[5].Value as string)));
            // Stopped before LoadSaved so it does not keep polling; saved hosts keep their add
            // order.
            added.SetEnabled(false);
            Assert.Equal(new[] { AgentFixture.Host, "localhost" }, LoadSaved().Select(m => m.GetHost()));
        }

        [Fact]
        public void ARefusedAddKeepsTheDialogAndWhatWasTypedUntilACorrectedOk()
        {
            DialogResult afterRefusal = DialogResult.OK;
            int warnings = ClientViewTests.Drive<AddClientDialog>(() => Field<Button>(mainForm, "addButton").PerformClick(), dialog =>
            {
                Field<Control>(dialog, "TxtPort").Text = AgentFixture.FreePort().ToString();
                TimePicker interval = Field<TimePicker>(dialog, "TimInterval");
                // The keystrokes leave the picker at the 30 seconds asserted below.
                PressKey(interval, Keys.Right, 3);
                PressKey(interval, Keys.Up, 20);
                // The first OK is refused: the dialog stays open with DialogResult None, and Drive
                // closes exactly one other box.
                Field<Button>(dialog, "BtnOK").PerformClick();
                afterRefusal = dialog.DialogResult;
                // With the host filled in, the second OK goes through and keeps the interval typed
                // before the refusal.
                Field<Control>(dialog, "TxtIp").Text = AgentFixture.Host;
                Field<Button>(dialog, "BtnOK").PerformClick();
            });

            Assert.Equal(1, warnings);
            Assert.Equal(DialogResult.None, afterRefusal);
            PowerMonitor added = SessionLogger.Entries[1];
            Assert.Equal(TimeSpan.FromSeconds(30), added.GetInterval());
            added.SetEnabled(false);
            Assert.Equal(TimeSpan.FromSeconds(30), LoadSaved()[1].GetInterval());
        }

        [Fact]
        public void OneClickOnAClientsEnabledCheckStopsItsPollingAndIsSaved()
        {
            // Column 0 of row 0 holds the enabled check; one content click on it is enough to stop
            // polling and save.
            Grid.CurrentCell = Grid.Rows[0].Cells[0];
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Grid, new object[] { new DataGridViewCellEventArgs(0, 0) });

            Assert.False(monitor.IsEnabled());
            Assert.False(LoadSaved().Single().IsEnabled());
        }

        [Fact]
        public void DisableAllStopsTheClientsAndEnableAllStartsThem()
        {
            CheckBox all = Field<CheckBox>(mainForm, "enabledCheckBox");
            Assert.True(all.Checked);

            all.Checked = false;
            Assert.False(monitor.IsEnabled());
            // Compared as a boxed bool, since the cell's Value is an object.
            Assert.Equal(false, Grid.Rows[0].Cells[0].Value);
            Assert.False(LoadSaved().Single().IsEnabled());

            all.Checked = true;
            Assert.True(monitor.IsEnabled());
            Assert.Equal(true, Grid.Rows[0].Cells[0].Value);
        }

        [Fact]
        public void RemoveClosesTheClientsViewAndForgetsIt()
        {
            // The harness holds a single client, so the removal takes the only row, entry and
            // view.
            Field<Button>(mainForm, "removeButton").PerformClick();

            Assert.True(view.IsDisposed);
            Assert.Equal(0, Grid.Rows.Count);
            Assert.Empty(SessionLogger.Entries);
            Assert.False(monitor.IsEnabled());
            Assert.Empty(LoadSaved());
        }

        [Fact]
        public void SettingsOkIsSavedAndReachesTheOpenViewsTooltips()
        {
            // The same settings object is changed and read back; before is restored in the finally
            // so later tests see the old value.
            AppSettings settings = SessionLogger.CurrentSettings;
            bool before = settings.ShowToolTips;
            try
            {
                int warnings = ClientViewTests.Drive<SettingsDialog>(() => Field<Button>(mainForm, "settingsButton").PerformClick(), dialog =>
                {
                    Field<CheckBox>(dialog, "ChkEnable").Checked = !before;
                    Field<Button>(dialog, "BtnOK").PerformClick();
                });

                Assert.Equal(0, warnings);
                Assert.Equal(!before, Field<ToolTip>(view, "toolTip").Active);
                // Set back in memory only; LoadSaved then reads the file into this same object, so
                // !before can come only from the save.
                settings.ShowToolTips = before;
                LoadSaved();
                Assert.Equal(!before, settings.ShowToolTips);
            }
            finally
            {
                settings.ShowToolTips = before;
            }
        }
    }
}
