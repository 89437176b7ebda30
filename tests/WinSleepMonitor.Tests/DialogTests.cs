/*
 * Tests AddClientDialog and SettingsDialog by showing each one, filling its private controls
 * through reflection, and pressing OK, then checking what reached the static SessionLogger. Each
 * test instance points SessionLogger at its own config path and starts with an empty Entries list,
 * which Dispose empties again. ClickOk starts a 50 ms timer before it clicks, because a warning
 * box opened by the OK handler would otherwise block PerformClick. Every box the timer closes is
 * counted in warnings, so tests can assert how many warnings the dialog raised. OpenAddDialog must
 * run before ClickOk, since it shows the dialog and fills both address fields.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using App.Configuration;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// AddClientDialog and SettingsDialog driven as a user would: fields filled, OK clicked. A
    /// warning box is closed by a timer and counted.
    /// </summary>
    public class DialogTests : IDisposable
    {
        /// <summary>
        /// Counts modal boxes closed by ClickOk's timer. xUnit makes a new instance for each test,
        /// so it starts at zero in every test.
        /// </summary>
        private int warnings;

        public DialogTests()
        {
            // A GUID-named folder in the temp directory gives every test its own config path, so
            // no two tests share a file.
            SessionLogger.ConfigPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "test.cfg");
            // Entries is static and shared between tests, and the count assertions below assume it
            // starts empty.
            SessionLogger.Entries.Clear();
        }

        public void Dispose()
        {
            SessionLogger.Entries.Clear();
        }

        private static T Field<T>(Form form, string name)
        {
            // A misspelled field name makes GetField return null, so the test fails with a
            // NullReferenceException instead of an assertion.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private void ClickOk(Form form)
        {
            // A WinForms timer ticks inside the message loop of any modal box that PerformClick
            // opens, so it can close that box and let the click return.
            using (Timer closer = new Timer { Interval = 50 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // Skips the dialog under test. The return closes at most one other modal
                        // form per tick.
                        if (open != form && open.Modal)
                        {
                            warnings++;
                            open.Close();
                            return;
                        }
                    }
                };
                closer.Start();
                Field<Button>(form, "BtnOK").PerformClick();
            }
        }

        private AddClientDialog OpenAddDialog(string ip, string port)
        {
            AddClientDialog dialog = new AddClientDialog();
            // The dialog is shown without being modal, so OK can be pressed without blocking the
            // test.
            dialog.Show();
            Field<Control>(dialog, "TxtIp").Text = ip;
            Field<Control>(dialog, "TxtPort").Text = port;
            return dialog;
        }

        [Fact]
        public void AddClientOkAddsClientForValidIpAndPort()
        {
            using (AddClientDialog dialog = OpenAddDialog("127.0.0.1", "57171"))
            {
                ClickOk(dialog);

                Assert.Equal(0, warnings);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
                // Assert.Single returns the only entry, and Assert.Same checks that it is the very
                // object the dialog exposes as Monitor.
                Assert.Same(dialog.Monitor, Assert.Single(SessionLogger.Entries));
                Assert.Equal("127.0.0.1", dialog.Monitor.GetHost());
                Assert.Equal(57171, dialog.Monitor.GetPort());
            }
        }

        [Theory]
        [InlineData("emptyHost")]
        [InlineData("badPort")]
        [InlineData("duplicate")]
        public void AddClientOkRefusesInvalidInput(string kind)
        {
            if (kind == "duplicate")
            {
                // Registers the same host and port the dialog is about to submit, so OK meets a
                // duplicate.
                SessionLogger.AddEntry("127.0.0.1", false, 57171, false);
            }
            // Only the badPort case uses port "0". The other two cases keep the valid 57171.
            using (AddClientDialog dialog = OpenAddDialog("127.0.0.1", kind == "badPort" ? "0" : "57171"))
            {
                if (kind == "emptyHost")
                {
                    // Domain mode with a blank TxtDomain leaves the host empty, even though TxtIp
                    // still holds an address.
                    Field<RadioButton>(dialog, "RbtnDomain").Checked = true;
                    Field<Control>(dialog, "TxtDomain").Text = string.Empty;
                }
                int before = SessionLogger.Entries.Count;

                ClickOk(dialog);

                // Each refusal must raise exactly one warning, give no OK result and no Monitor,
                // and leave Entries unchanged.
                Assert.Equal(1, warnings);
                Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
                Assert.Null(dialog.Monitor);
                Assert.Equal(before, SessionLogger.Entries.Count);
            }
        }

        [Fact]
        public void SettingsOkWritesTheFiveSettings()
        {
            AppSettings settings = SessionLogger.CurrentSettings;
            // All five start false, so only the dialog's OK can make them true. The assertion
            // reads this same object after the dialog is disposed, so it passes only if OK writes
            // into the instance CurrentSettings returned.
            settings.ShowToolTips = settings.LogEvents = settings.RememberClients = settings.LogMovement = settings.CheckDuration = false;
            using (SettingsDialog dialog = new SettingsDialog())
            {
                dialog.Show();
                foreach (string box in new[] { "ChkEnable", "ChkLogEvent", "ChkRememberClients", "ChkLogMovement", "ChkCheckDuration" })
                {
                    Field<CheckBox>(dialog, box).Checked = true;
                }

                ClickOk(dialog);
            }

            Assert.True(settings.ShowToolTips && settings.LogEvents && settings.RememberClients && settings.LogMovement && settings.CheckDuration);
        }
    }
}
