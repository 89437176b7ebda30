using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Data;
using Localization;
using WinSleepMonitor;

namespace App.Configuration
{
    /// <summary>
    /// One client view's copy of its client's data, read from the agent through the client's
    /// PowerMonitor. It also holds the helpers that edit schedule and plan lists.
    /// </summary>
    internal class MonitorSession
    {
        /// <summary>
        /// The policy spans laid over each other: every stretch with its active keys, and the
        /// power requests on their own.
        /// </summary>
        internal class UsageSummary
        {
            internal readonly IEnumerable<PolicyUsage> CombinedPolicies;
            internal readonly IEnumerable<PolicyUsage> StayAwakePolicies;

            internal UsageSummary(IEnumerable<PolicyUsage> combined, IEnumerable<PolicyUsage> stayAwake)
            {
                CombinedPolicies = combined;
                StayAwakePolicies = stayAwake;
            }
        }

        internal readonly PowerMonitor Monitor;

        // Connected since, last sleep, last wake, last report, pause start and end (client time;
        // MinValue = none).
        internal DateTime ConnectedSince = DateTime.MinValue;
        internal DateTime LastSleep = DateTime.MinValue;
        internal DateTime LastWake = DateTime.MinValue;
        internal DateTime LastReport = DateTime.MinValue;
        internal DateTime PauseStart = DateTime.MinValue;
        internal DateTime PauseEnd = DateTime.MinValue;

        // Client (agent) version and the agent's message.
        internal string AgentVersion = string.Empty;
        internal string AgentMessage = string.Empty;

        internal TimeSpan UtcOffset = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);

        // System information: the computer, and the agent.
        internal List<KeyValuePair<string, string>> ComputerInfo = new List<KeyValuePair<string, string>>();
        internal List<KeyValuePair<string, string>> AgentInfo = new List<KeyValuePair<string, string>>();

        internal List<ActivityEntry> Activities = new List<ActivityEntry>();
        internal IDictionary<string, IEnumerable<PolicySpan>> PolicySpans = new Dictionary<string, IEnumerable<PolicySpan>>();
        internal UsageSummary Usage = new UsageSummary(new List<PolicyUsage>(), new List<PolicyUsage>());

        internal List<PowerPlan> PowerPlans = new List<PowerPlan>();
        internal List<SleepPolicySchedule> Schedules = new List<SleepPolicySchedule>();
        internal DateTime SleepSchedulesStamp = DateTime.MinValue;
        internal List<StayAwakeSchedule> WakeSchedules = new List<StayAwakeSchedule>();
        internal DateTime WakeSchedulesStamp = DateTime.MinValue;

        // Stands in for the default plan while the agent's list has none; kept across reloads so
        // the list's hash stays the same.
        private readonly PowerPlan defaultPlan = new PowerPlan(StringTable.DefaultPowerPlanName(), PowerState.Suspend);

        internal MonitorSession(PowerMonitor monitor)
        {
            Monitor = monitor;
            PowerPlans.Add(defaultPlan);
        }

        internal ProgramSettings GetSettings()
        {
            return Monitor.Settings;
        }

        // Reload everything from the agent. What the agent does not answer keeps its old value.
        internal void ReadAll()
        {
            Monitor.ReadStatus();
            ApplyStatus();
            ReadSystemInfo();
            ReadHistory();
            ReadPolicies();
            ReadLists();
        }

        // Recompute the status fields from the monitor's last status.
        internal void ApplyStatus()
        {
            Dictionary<string, string> status = Monitor.GetLastStatus();
            if (status == null)
                return;
            ConnectedSince = Monitor.GetConnectedSince();
            LastSleep = PowerMonitor.GetTime(status, "LastSleep");
            LastWake = PowerMonitor.GetTime(status, "LastWake");
            LastReport = PowerMonitor.GetTime(status, "Now");
            PauseStart = PowerMonitor.GetTime(status, "PauseStart");
            PauseEnd = PowerMonitor.GetTime(status, "PauseEnd");
            AgentVersion = PowerMonitor.GetText(status, "Version");
            AgentMessage = PowerMonitor.GetText(status, "Message");
            UtcOffset = TimeSpan.FromMinutes(PowerMonitor.GetInt(status, "UtcOffset"));
        }

        // Forget the data read so far and, when asked, read it again and raise SchedulesChanged as
        // RequestUpdate does; true when the agent answered.
        internal bool Reset(bool reload)
        {
            SessionLogger.RunLocked(Monitor.GetMonitorName(), () =>
            {
                Activities = new List<ActivityEntry>();
                PolicySpans = new Dictionary<string, IEnumerable<PolicySpan>>();
                Usage = new UsageSummary(new List<PolicyUsage>(), new List<PolicyUsage>());
                ComputerInfo = new List<KeyValuePair<string, string>>();
                AgentInfo = new List<KeyValuePair<string, string>>();
            });
            if (reload)
            {
                ReadAll();
                RaiseReload();
            }
            return Monitor.IsReachable();
        }

        internal DateTime ToSessionTime(DateTime local)
        {
            return DateTime.SpecifyKind(local.ToUniversalTime().Add(UtcOffset), DateTimeKind.Unspecified);
        }

        // Time of the newest data: the agent's last report or the last journal entry.
        internal DateTime GetLastDate()
        {
            DateTime last = LastReport;
            List<ActivityEntry> activities = Activities;
            if (activities.Count > 0 && activities[activities.Count - 1].Time() > last)
                last = activities[activities.Count - 1].Time();
            return last == DateTime.MinValue ? ToSessionTime(DateTime.Now) : last;
        }

        internal bool IsDeviceVisibleInRange(string device, DateTime from, DateTime to)
        {
            IEnumerable<PolicySpan> spans;
            if (!PolicySpans.TryGetValue(device, out spans))
                return false;
            foreach (PolicySpan span in spans)
                if (span.Start < to && span.End >= from)
                    return true;
            return false;
        }

        // Devices and power requests get no series of their own.
        internal static bool IsDeviceOrPowerRequest(string key)
        {
            char kind = PolicyKeys.GetKind(key);
            return kind == PolicyKeys.Device || kind == PolicyKeys.PowerRequest;
        }

        internal static bool IsPowerRequest(string key)
        {
            return PolicyKeys.GetKind(key) == PolicyKeys.PowerRequest;
        }

        /// <summary>
        /// Re-reads the schedule lists in the background, then raises SchedulesChanged on the
        /// monitor with OperationContinues, so open editors reload from this session: when the user
        /// asked, or else only when a list with another stamp was loaded.
        /// </summary>
        internal void RequestUpdate(bool userRequested)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                DateTime sleepStamp = SleepSchedulesStamp, wakeStamp = WakeSchedulesStamp;
                if (ReadLists() && (userRequested || SleepSchedulesStamp != sleepStamp || WakeSchedulesStamp != wakeStamp))
                    RaiseReload();
            });
        }

        // Tells open editors to reload the lists this session holds; a poll then reports the config
        // changed only for other stamps.
        private void RaiseReload()
        {
            Monitor.SetLoadedStamps(SleepSchedulesStamp, WakeSchedulesStamp);
            Monitor.Raise(new MonitorEventArgs(Monitor.LastEvent, false, false, false, true));
        }

        private void ReadSystemInfo()
        {
            List<string> lines = Monitor.Query("SystemInfo");
            if (lines == null)
                return;
            List<KeyValuePair<string, string>> computer = new List<KeyValuePair<string, string>>();
            List<KeyValuePair<string, string>> agent = new List<KeyValuePair<string, string>>();
            foreach (string line in lines)
            {
                string[] parts = line.Split(new char[] { '\t' }, 3);
                if (parts.Length == 3)
                    (parts[0] == "1" ? computer : agent).Add(new KeyValuePair<string, string>(parts[1], parts[2]));
            }
            ComputerInfo = computer;
            AgentInfo = agent;
        }

        private void ReadHistory()
        {
            List<string> lines = Monitor.Query("History");
            if (lines == null)
                return;
            List<ActivityEntry> activities = new List<ActivityEntry>();
            foreach (string line in lines)
            {
                string[] parts = line.Split(new char[] { ' ' }, 3);
                MachinePowerState state;
                if (parts.Length < 2 || !Enum.TryParse(parts[1], out state))
                    state = MachinePowerState.Unknown;
                activities.Add(new ActivityEntry(PowerMonitor.ParseTime(parts[0]), state, parts.Length > 2 ? parts[2] : string.Empty));
            }
            SessionLogger.RunLocked(Monitor.GetMonitorName(), () => Activities = activities);
        }

        private void ReadPolicies()
        {
            List<string> lines = Monitor.Query("Policies");
            if (lines == null)
                return;
            Dictionary<string, IEnumerable<PolicySpan>> spans = new Dictionary<string, IEnumerable<PolicySpan>>();
            List<KeyValuePair<string, PolicySpan>> all = new List<KeyValuePair<string, PolicySpan>>();
            foreach (string line in lines)
            {
                string[] parts = line.Split(new char[] { ' ' }, 4);
                if (parts.Length < 4 || parts[0].Length != 1)
                    continue;
                char kind = parts[0][0];
                string key = kind == PolicyKeys.Global ? StringTable.GlobalPolicyName() : parts[3];
                PolicyKeys.Register(key, kind);
                DateTime end = PowerMonitor.ParseTime(parts[2]);
                PolicySpan span = new PolicySpan(PowerMonitor.ParseTime(parts[1]), end == DateTime.MinValue ? DateTime.MaxValue : end);
                IEnumerable<PolicySpan> list;
                if (!spans.TryGetValue(key, out list))
                    spans[key] = list = new List<PolicySpan>();
                ((List<PolicySpan>)list).Add(span);
                all.Add(new KeyValuePair<string, PolicySpan>(key, span));
            }
            UsageSummary usage = Summarize(all);
            SessionLogger.RunLocked(Monitor.GetMonitorName(), () =>
            {
                PolicySpans = spans;
                Usage = usage;
            });
        }

        // Cuts the time line at every span's start and end and keeps each stretch in which some
        // policy is active, joining neighbours with the same keys.
        private static UsageSummary Summarize(List<KeyValuePair<string, PolicySpan>> spans)
        {
            List<PolicyUsage> stayAwake = new List<PolicyUsage>();
            SortedSet<DateTime> cuts = new SortedSet<DateTime>();
            foreach (KeyValuePair<string, PolicySpan> span in spans)
            {
                cuts.Add(span.Value.Start);
                cuts.Add(span.Value.End);
                if (IsPowerRequest(span.Key))
                    stayAwake.Add(new PolicyUsage(span.Value.Start, span.Value.End, new List<string> { span.Key }));
            }

            List<PolicyUsage> combined = new List<PolicyUsage>();
            DateTime[] times = new DateTime[cuts.Count];
            cuts.CopyTo(times);
            for (int i = 0; i + 1 < times.Length; i++)
            {
                List<string> keys = new List<string>();
                foreach (KeyValuePair<string, PolicySpan> span in spans)
                    if (span.Value.Start < times[i + 1] && span.Value.End > times[i] && !keys.Contains(span.Key))
                        keys.Add(span.Key);
                if (keys.Count == 0)
                    continue;
                keys.Sort(StringComparer.Ordinal);
                PolicyUsage last = combined.Count > 0 ? combined[combined.Count - 1] : null;
                if (last != null && last.End == times[i] && string.Join("\n", last.Policies) == string.Join("\n", keys))
                    combined[combined.Count - 1] = new PolicyUsage(last.Start, times[i + 1], keys);
                else
                    combined.Add(new PolicyUsage(times[i], times[i + 1], keys));
            }
            return new UsageSummary(combined, stayAwake);
        }

        // Reads both schedule lists; a list whose stamp did not change keeps its objects. True when
        // the agent answered both.
        private bool ReadLists()
        {
            DateTime sleepStamp;
            List<string> sleep = Monitor.Query("SleepSchedules");
            if (IsNewList(sleep, SleepSchedulesStamp, out sleepStamp))
            {
                List<PowerPlan> plans = ParseItems(sleep, "P ", item => new PowerPlan(item));
                if (FindSleepPolicy(StringTable.DefaultPowerPlanName(), plans) == null)
                    plans.Insert(0, defaultPlan);
                PowerPlan fallback = FindDefaultPolicy(plans);
                List<SleepPolicySchedule> schedules = ParseItems(sleep, "S ", item => new SleepPolicySchedule(item, plans, fallback));
                SessionLogger.RunLocked(Monitor.GetMonitorName(), () =>
                {
                    PowerPlans = plans;
                    Schedules = schedules;
                    SleepSchedulesStamp = sleepStamp;
                });
            }

            DateTime wakeStamp;
            List<string> wake = Monitor.Query("WakeSchedules");
            if (IsNewList(wake, WakeSchedulesStamp, out wakeStamp))
            {
                List<StayAwakeSchedule> schedules = ParseItems(wake, "W ", item => new StayAwakeSchedule(item));
                SessionLogger.RunLocked(Monitor.GetMonitorName(), () =>
                {
                    WakeSchedules = schedules;
                    WakeSchedulesStamp = wakeStamp;
                });
            }
            return sleep != null && wake != null;
        }

        // A list's first line is "Stamp <time>"; true when the agent answered with another stamp
        // than the known one.
        private static bool IsNewList(List<string> lines, DateTime known, out DateTime stamp)
        {
            stamp = lines != null && lines.Count > 0 ? PowerMonitor.ParseTime(lines[0].Substring(lines[0].IndexOf(' ') + 1)) : known;
            return stamp != known;
        }

        // The items of the lines that start with the prefix. An item that this program cannot read
        // (written by another one) is left out.
        private static List<T> ParseItems<T>(List<string> lines, string prefix, Func<string, T> read)
        {
            List<T> items = new List<T>();
            foreach (string line in lines)
            {
                if (!line.StartsWith(prefix, StringComparison.Ordinal))
                    continue;
                try
                {
                    items.Add(read(PowerMonitor.Unescape(line.Substring(prefix.Length))));
                }
                catch (Exception)
                {
                }
            }
            return items;
        }

        // A new plan named after the default plan and the first free number.
        internal PowerPlan NewSleepPolicy(List<PowerPlan> plans)
        {
            int number = 2;
            while (FindSleepPolicy(StringTable.DefaultPowerPlanName() + number, plans) != null)
                number++;
            PowerPlan plan = new PowerPlan(StringTable.DefaultPowerPlanName() + number, PowerState.Suspend);
            plans.Add(plan);
            return plan;
        }

        internal static PowerPlan FindDefaultPolicy(List<PowerPlan> plans)
        {
            return FindSleepPolicy(StringTable.DefaultPowerPlanName(), plans) ?? (plans.Count > 0 ? plans[0] : null);
        }

        internal static PowerPlan FindSleepPolicy(string name, List<PowerPlan> plans)
        {
            return plans.Find(p => p.Name() == name);
        }

        internal static SleepPolicySchedule AddSleepSchedule(List<SleepPolicySchedule> schedules, List<PowerPlan> plans)
        {
            SleepPolicySchedule schedule = new SleepPolicySchedule(new TimeSpan(22, 0, 0), new TimeSpan(6, 0, 0), FindDefaultPolicy(plans));
            schedule.IsEnabled = true;
            schedules.Add(schedule);
            return schedule;
        }

        internal static StayAwakeSchedule AddWakeSchedule(List<StayAwakeSchedule> schedules)
        {
            StayAwakeSchedule schedule = new StayAwakeSchedule(new TimeSpan(7, 0, 0));
            schedule.IsEnabled = true;
            schedules.Add(schedule);
            return schedule;
        }

        // Inserts a copy (with its own id) after the item and returns it.
        internal static T DuplicateItem<T>(T item, List<T> list) where T : CollectionHelper
        {
            CollectionHelper copy;
            SleepPolicySchedule sleep = item as SleepPolicySchedule;
            StayAwakeSchedule wake = item as StayAwakeSchedule;
            if (sleep != null)
            {
                SleepPolicySchedule schedule = new SleepPolicySchedule(sleep.StartTime, sleep.EndTime, sleep.SleepPolicy);
                schedule.IsEnabled = sleep.IsEnabled;
                schedule.WakeAtEnd = sleep.WakeAtEnd;
                schedule.RecurrenceRule = RecurrenceRule.Parse(sleep.RecurrenceRule.Serialize());
                copy = schedule;
            }
            else if (wake != null)
            {
                StayAwakeSchedule schedule = new StayAwakeSchedule(wake.WakeTime);
                schedule.IsEnabled = wake.IsEnabled;
                schedule.StayAwakeDuration = wake.StayAwakeDuration;
                schedule.RecurrenceRule = RecurrenceRule.Parse(wake.RecurrenceRule.Serialize());
                schedule.Task = new ScheduleTask(wake.Task.Serialize());
                copy = schedule;
            }
            else
            {
                return null;
            }
            list.Insert(list.IndexOf(item) + 1, (T)copy);
            return (T)copy;
        }

        internal static bool MoveItem<T>(T item, List<T> list, bool up)
        {
            int index = list.IndexOf(item);
            int target = up ? index - 1 : index + 1;
            if (index < 0 || target < 0 || target >= list.Count)
                return false;
            list.RemoveAt(index);
            list.Insert(target, item);
            return true;
        }

        internal static bool RemoveItem<T>(T item, List<T> list)
        {
            return list.Remove(item);
        }

        // Schedules that used the plan fall back to the default plan.
        internal static void DeleteSleepPolicy(PowerPlan plan, List<PowerPlan> plans, List<SleepPolicySchedule> schedules)
        {
            plans.Remove(plan);
            PowerPlan fallback = FindDefaultPolicy(plans);
            foreach (SleepPolicySchedule schedule in schedules)
                if (schedule.SleepPolicy == plan)
                    schedule.SleepPolicy = fallback;
        }

        // Refused for a blank name or one another plan has.
        internal static bool RenameSleepPolicy(PowerPlan plan, string name, List<PowerPlan> plans)
        {
            if (string.IsNullOrWhiteSpace(name) || plans.Exists(p => p != plan && p.Name() == name))
                return false;
            plan.Name(name);
            return true;
        }
    }
}
