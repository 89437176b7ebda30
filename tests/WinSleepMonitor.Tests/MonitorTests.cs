/*
 * Runs PowerMonitor and MonitorSession against an AgentFixture agent; xUnit builds a fresh
 * instance, and so a fresh agent, for each test. The monitor polls every 200 ms once enabled, and
 * every event it raises is pushed into a BlockingCollection. WaitFor takes events from that
 * collection in order and drops each one that does not match, so later waits see only newer
 * events. Tests either wait on those events or call session.ReadAll to pull the agent's state
 * before asserting. Dispose switches polling off before the agent is disposed.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using App.Configuration;
using Data;
using Localization;
using Xunit;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// PowerMonitor and MonitorSession against the agent stand-in, one fresh agent per test.
    /// </summary>
    public class MonitorTests : IDisposable
    {
        /// <summary>
        /// WaitFor's whole budget, shared across all the events it skips.
        /// </summary>
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        private readonly AgentFixture agent = new AgentFixture();
        private readonly PowerMonitor monitor;
        private readonly MonitorSession session;
        private readonly BlockingCollection<MonitorEventArgs> events = new BlockingCollection<MonitorEventArgs>();

        public MonitorTests()
        {
            monitor = new PowerMonitor(AgentFixture.Host, false, agent.Port);
            // A short poll interval keeps each test's waits well under the timeout.
            monitor.SetInterval(TimeSpan.FromMilliseconds(200));
            monitor.Subscribe(new EventHandler<MonitorEventArgs>((sender, e) => events.Add(e)));
            session = new MonitorSession(monitor);
        }

        public void Dispose()
        {
            // Polling stops before the agent it talks to is disposed.
            monitor.SetEnabled(false);
            agent.Dispose();
        }

        private MonitorEventArgs WaitFor(Func<MonitorEventArgs, bool> match)
        {
            DateTime end = DateTime.Now + Timeout;
            MonitorEventArgs e;
            // The time left is recomputed on every pass and clamped at zero, because TryTake
            // rejects negative timeouts other than infinite. At zero it returns at once, and when
            // it fails WaitFor throws TimeoutException.
            while (events.TryTake(out e, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
                if (match(e))
                    return e;
            throw new TimeoutException();
        }

        [Fact]
        public void PollingReadsTheStatusAndRaisesAChange()
        {
            monitor.SetEnabled(true);
            // The initial load must be done before the pause, so the StayAwake event awaited next
            // comes from the pause itself.
            WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.Busy);
            WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.SchedulesChanged && e.IsFirstLoadComplete());

            Assert.True(monitor.PauseSchedules(TimeSpan.FromMinutes(5)));

            MonitorEventArgs stayAwake = WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.StayAwake);
            Assert.NotNull(stayAwake.GetPolicy());
            Assert.Equal(MonitorEventArgs.ChangeKind.StayAwake, monitor.LastEvent.GetChangeKind());
        }

        [Fact]
        public void SleepIsAcknowledgedAndTheHistoryHoldsTheSuspendedSpanAndTheWake()
        {
            Assert.True(monitor.SendPowerCommand(MonitorCommand.Sleep));
            // The fixed sleep gives the agent its WakeDelay plus a 300 ms margin to wake before
            // the history is read.
            Thread.Sleep(AgentFixture.WakeDelay + TimeSpan.FromMilliseconds(300));
            session.ReadAll();

            List<ActivityEntry> history = session.Activities;
            Assert.Equal(new List<MachinePowerState> { MachinePowerState.Awake, MachinePowerState.Suspended, MachinePowerState.Awake },
                history.Select(a => a.GetPowerState()).ToList());
            Assert.Equal(session.LastSleep, history[1].Time());
            Assert.Equal(session.LastWake, history[2].Time());
            // The gap between sleep and wake must equal WakeDelay exactly.
            Assert.Equal(AgentFixture.WakeDelay, session.LastWake - session.LastSleep);
        }

        [Fact]
        public void PauseSetsThePauseBoundsAndResumeClearsThem()
        {
            Assert.True(monitor.PauseSchedules(TimeSpan.FromMinutes(10)));
            session.ReadAll();
            // A 10-minute pause must give bounds 10 minutes apart, with the last report inside
            // them.
            Assert.Equal(TimeSpan.FromMinutes(10), session.PauseEnd - session.PauseStart);
            Assert.True(session.PauseStart <= session.LastReport && session.LastReport < session.PauseEnd);

            Assert.True(monitor.SendPowerCommand(MonitorCommand.ResumeSchedules));
            session.ReadAll();
            Assert.Equal(DateTime.MinValue, session.PauseStart);
            Assert.Equal(DateTime.MinValue, session.PauseEnd);
            // After resuming, both bounds are MinValue and the pause is kept as the only
            // stay-awake policy, ending no later than the last report.
            PolicyUsage pause = Assert.Single(session.Usage.StayAwakePolicies);
            Assert.True(pause.End <= session.LastReport);
        }

        [Fact]
        public void ASleepListUpdateIsTakenOnlyWithTheCurrentStamp()
        {
            session.ReadAll();
            PowerPlan defaultPlan = Assert.Single(session.PowerPlans);
            Assert.Equal(StringTable.DefaultPowerPlanName(), defaultPlan.Name());

            // The test edits copies, so the session's own lists change only when the agent's
            // update is read back.
            List<PowerPlan> plans = new List<PowerPlan>(session.PowerPlans);
            List<SleepPolicySchedule> schedules = new List<SleepPolicySchedule>();
            MonitorSession.AddSleepSchedule(schedules, plans);
            session.NewSleepPolicy(plans);
            List<string> sentSchedules = schedules.Select(s => s.Serialize()).ToList();
            List<string> sentPlans = plans.Select(p => p.Serialize()).ToList();
            DateTime basedOn = session.SleepSchedulesStamp;

            // The send is based on the current stamp and is accepted. After the update, the
            // session's lists match what was sent and the stamp has moved on.
            Assert.True(monitor.SendSleepSchedules(basedOn, sentSchedules, sentPlans));
            session.RequestUpdate(true);
            Assert.True(WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.SchedulesChanged).OperationContinues());
            Assert.Equal(sentSchedules, session.Schedules.Select(s => s.Serialize()));
            Assert.Equal(sentPlans, session.PowerPlans.Select(p => p.Serialize()));
            Assert.NotEqual(basedOn, session.SleepSchedulesStamp);

            // Sending again with the now outdated stamp is refused.
            Assert.False(monitor.SendSleepSchedules(basedOn, sentSchedules, sentPlans));
        }

        [Fact]
        public void AnAgentThatIsNotRunningIsReportedNotThrown()
        {
            // The agent is disposed before the first call, so every call meets an agent that is
            // not running.
            agent.Dispose();

            Assert.False(monitor.SendPowerCommand(MonitorCommand.Sleep));
            Assert.False(monitor.SendWakeSchedules(DateTime.MinValue, new List<string>()));
            session.ReadAll();
            monitor.SetEnabled(true);
            // The first event after enabling must be Unchanged, and the monitor must report the
            // agent unreachable with no report time set.
            Assert.Equal(MonitorEventArgs.ChangeKind.Unchanged, WaitFor(e => true).GetChangeKind());
            Assert.False(monitor.IsReachable());
            Assert.Equal(DateTime.MinValue, session.LastReport);
        }
    }
}
