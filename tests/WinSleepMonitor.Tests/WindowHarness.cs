/*
 * Builds, for each test, a main window whose only client points at a new AgentFixture, and opens
 * that client's view as a double-click on its grid row would. The constructor saves
 * SessionLogger's static ConfigPath and Entries, then replaces them with a temp path and a list
 * holding that one client. It enables the client with a 200 ms interval before the main window is
 * created. Dispose closes the main window, then disables the client, disposes the agent and
 * restores the statics. The helpers run the UI queue in place of a message loop and reach private
 * members by reflection.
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
using Localization;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// The windows joined as the program joins them: a main window with one client on the agent
    /// stand-in and its client view opened by a double-click. Confirmation boxes are answered Yes
    /// by a timer.
    /// </summary>
    public abstract class WindowHarness : IDisposable
    {
        /// <summary>
        /// PumpUntil fails the test with "timed out" once this long has passed.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(15);
        private readonly AgentFixture agent = new AgentFixture();
        private readonly string oldPath = SessionLogger.ConfigPath;
        private readonly List<PowerMonitor> oldEntries = SessionLogger.Entries;
        internal readonly PowerMonitor monitor;
        protected readonly MainForm mainForm;
        protected readonly ClientViewForm view;

        protected WindowHarness()
        {
            // A new GUID folder per test keeps each test's config file apart.
            SessionLogger.ConfigPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "test.cfg");
            SessionLogger.Entries = new List<PowerMonitor>();
            monitor = SessionLogger.AddEntry(AgentFixture.Host, false, agent.Port, false);
            monitor.SetInterval(TimeSpan.FromMilliseconds(200));
            monitor.SetEnabled(true);
            mainForm = new MainForm();
            mainForm.Show();
            // OnCellDoubleClick is protected, so it is invoked by reflection on row 0, column 1,
            // the row of the only client.
            object grid = Field<object>(mainForm, "scheduleGrid");
            grid.GetType().GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, 0) });
            view = Application.OpenForms.OfType<ClientViewForm>().Single();
        }

        public void Dispose()
        {
            // The finally part runs even if closing throws, so the agent and the statics are
            // always put back.
            try
            {
                if (!mainForm.IsDisposed)
                {
                    mainForm.Close();
                }
            }
            finally
            {
                monitor.SetEnabled(false);
                agent.Dispose();
                // Cleared so the next test starts with it false, whatever closing the main window
                // set.
                SessionLogger.IsShuttingDown = false;
                SessionLogger.ConfigPath = oldPath;
                SessionLogger.Entries = oldEntries;
            }
        }

        /// <summary>
        /// GetField sees only private fields declared on the runtime type itself, not those of a
        /// base class. A wrong name makes it return null, so GetValue throws a
        /// NullReferenceException.
        /// </summary>
        protected static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal MonitorSession Session
        {
            get { return Field<MonitorSession>(view, "session"); }
        }

        // Runs the UI thread's queue until the condition holds.
        protected static void PumpUntil(Func<bool> condition)
        {
            // The condition is checked before any pumping, so one that already holds returns at
            // once; the 20 ms sleep keeps the loop from spinning.
            DateTime end = DateTime.Now + Timeout;
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Runs the UI thread's queue for a while, so that what would follow has its chance.
        protected static void PumpFor(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        // Presses a key on the control as the keyboard would.
        protected static void PressKey(Control control, Keys key, int times = 1)
        {
            // Only KeyDown is raised, not KeyPress or KeyUp. OnKeyDown is virtual, so the
            // control's own override handles it.
            control.Focus();
            MethodInfo keyDown = typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance);
            for (int i = 0; i < times; i++)
            {
                keyDown.Invoke(control, new object[] { new KeyEventArgs(key) });
            }
        }

        protected static void AnswerYes(Action action)
        {
            // The timer starts before the action because the action blocks inside the
            // confirmation's modal loop, which keeps pumping messages and so lets the timer tick.
            // Each tick sets Yes on every modal form, looping over a copy of OpenForms since
            // setting DialogResult closes the form. Only boxes that are Form windows appear there.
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

        protected void SleepAndWake()
        {
            AnswerYes(() => Field<Button>(view, "sleepButton").PerformClick());
            // Three activities, awake, asleep and awake again, with the wake after the sleep.
            PumpUntil(() => Session.Activities.Count == 3 && Session.LastWake > Session.LastSleep);
        }
    }
}
