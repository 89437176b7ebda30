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
        private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
        private readonly AgentFixture agent = new AgentFixture();
        private readonly PowerMonitor monitor;
        private readonly MonitorSession session;
        private readonly BlockingCollection<MonitorEventArgs> events = new BlockingCollection<MonitorEventArgs>();

        public MonitorTests()
        {
            monitor = new PowerMonitor(AgentFixture.Host, false, agent.Port);
            monitor.apj(TimeSpan.FromMilliseconds(200));
            monitor.Subscribe(new EventHandler<MonitorEventArgs>((sender, e) => events.Add(e)));
            session = new MonitorSession(monitor);
        }

        public void Dispose()
        {
            monitor.api(false);
            agent.Dispose();
        }

        private MonitorEventArgs WaitFor(Func<MonitorEventArgs, bool> match)
        {
            DateTime end = DateTime.Now + Timeout;
            MonitorEventArgs e;
            while (events.TryTake(out e, end - DateTime.Now > TimeSpan.Zero ? end - DateTime.Now : TimeSpan.Zero))
                if (match(e))
                    return e;
            throw new TimeoutException();
        }

        [Fact]
        public void PollingReadsTheStatusAndRaisesAChange()
        {
            monitor.api(true);
            WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.Busy);
            WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.SchedulesChanged && e.IsFirstLoadComplete());

            Assert.True(monitor.apk(TimeSpan.FromMinutes(5)));

            MonitorEventArgs stayAwake = WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.StayAwake);
            Assert.NotNull(stayAwake.aqr());
            Assert.Equal(MonitorEventArgs.ChangeKind.StayAwake, monitor.apf.GetChangeKind());
        }

        [Fact]
        public void SleepIsAcknowledgedAndTheHistoryHoldsTheSuspendedSpanAndTheWake()
        {
            Assert.True(monitor.api(MonitorCommand.Sleep));
            Thread.Sleep(AgentFixture.WakeDelay + TimeSpan.FromMilliseconds(300));
            session.zc();

            List<ActivityEntry> history = session.Activities;
            Assert.Equal(new List<MachinePowerState> { MachinePowerState.Awake, MachinePowerState.Suspended, MachinePowerState.Awake },
                history.Select(a => a.GetPowerState()).ToList());
            Assert.Equal(session.ym, history[1].Time());
            Assert.Equal(session.yn, history[2].Time());
            Assert.Equal(AgentFixture.WakeDelay, session.yn - session.ym);
        }

        [Fact]
        public void PauseSetsThePauseBoundsAndResumeClearsThem()
        {
            Assert.True(monitor.apk(TimeSpan.FromMinutes(10)));
            session.zc();
            Assert.Equal(TimeSpan.FromMinutes(10), session.yr - session.yq);
            Assert.True(session.yq <= session.yo && session.yo < session.yr);

            Assert.True(monitor.api(MonitorCommand.ResumeSchedules));
            session.zc();
            Assert.Equal(DateTime.MinValue, session.yq);
            Assert.Equal(DateTime.MinValue, session.yr);
            PolicyUsage pause = Assert.Single(session.Usage.StayAwakePolicies);
            Assert.True(pause.End <= session.yo);
        }

        [Fact]
        public void ASleepListUpdateIsTakenOnlyWithTheCurrentStamp()
        {
            session.zc();
            PowerPlan defaultPlan = Assert.Single(session.PowerPlans);
            Assert.Equal(StringTable.DefaultPowerPlanName(), defaultPlan.Name());

            List<PowerPlan> plans = new List<PowerPlan>(session.PowerPlans);
            List<SleepPolicySchedule> schedules = new List<SleepPolicySchedule>();
            MonitorSession.CreateSchedule(schedules, plans);
            session.NewSleepPolicyML(plans);
            List<string> sentSchedules = schedules.Select(s => s.Serialize()).ToList();
            List<string> sentPlans = plans.Select(p => p.Serialize()).ToList();
            DateTime basedOn = session.LastUpdate;

            Assert.True(monitor.SendChanges(basedOn, sentSchedules, sentPlans));
            session.RequestUpdate(true);
            Assert.True(WaitFor(e => e.GetChangeKind() == MonitorEventArgs.ChangeKind.SchedulesChanged).OperationContinues());
            Assert.Equal(sentSchedules, session.Schedules.Select(s => s.Serialize()));
            Assert.Equal(sentPlans, session.PowerPlans.Select(p => p.Serialize()));
            Assert.NotEqual(basedOn, session.LastUpdate);

            Assert.False(monitor.SendChanges(basedOn, sentSchedules, sentPlans));
        }

        [Fact]
        public void AnAgentThatIsNotRunningIsReportedNotThrown()
        {
            agent.Dispose();

            Assert.False(monitor.api(MonitorCommand.Sleep));
            Assert.False(monitor.PostSchedules(DateTime.MinValue, new List<string>()));
            session.zc();
            monitor.api(true);
            Assert.Equal(MonitorEventArgs.ChangeKind.Unchanged, WaitFor(e => true).GetChangeKind());
            Assert.False(monitor.IsReachable());
            Assert.Equal(DateTime.MinValue, session.yo);
        }
    }
}
