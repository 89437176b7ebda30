// Stand-in for the sleep agent, the service that runs on each client computer and reports and
// changes that computer's power state. This file holds the agent's state: it lives in memory and
// changes only on commands and with time. Sleep and Hibernate stand in for the hardware by waking
// the agent again after a short delay.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SleepAgent
{
    /// <summary>
    /// The agent's power state, journal, spans (the pause and started policies) and schedule lists.
    /// </summary>
    class AgentState
    {
        internal const string TimeFormat = "yyyy-MM-ddTHH:mm:ss.fffffff";

        /// <summary>
        /// One journal line: when the state changed, to what, and the command or event that did it.
        /// </summary>
        class JournalEntry
        {
            internal DateTime Time;
            internal string State;
            internal string Text;
        }

        /// <summary>
        /// One span during which something kept the computer awake.
        /// </summary>
        class Span
        {
            internal string Kind;
            internal DateTime Start;
            internal DateTime End;
            internal string Key;
        }

        const string Awake = "Awake";
        const string Suspended = "Suspended";
        const string Hibernating = "Hibernating";
        const string PauseKey = "SleepAgent.Pause";
        const string PowerRequestKind = "R";

        readonly object sync = new object();
        readonly TimeSpan wakeDelay;
        readonly DateTime started;
        readonly List<JournalEntry> journal = new List<JournalEntry>();
        readonly List<Span> spans = new List<Span>();

        string state = Awake;
        DateTime since;
        DateTime wakeAt = DateTime.MinValue;
        DateTime lastSleep = DateTime.MinValue;
        DateTime lastWake = DateTime.MinValue;
        DateTime lastCommand;
        Span pause;
        string message = string.Empty;

        List<string> sleepSchedules = new List<string>();
        List<string> powerPlans = new List<string>();
        DateTime sleepStamp;
        List<string> wakeSchedules = new List<string>();
        DateTime wakeStamp;

        internal AgentState(TimeSpan wakeDelay)
        {
            this.wakeDelay = wakeDelay;
            started = since = lastCommand = sleepStamp = wakeStamp = DateTime.Now;
            Record(started, Awake, "Start");
        }

        void Record(DateTime time, string newState, string text)
        {
            journal.Add(new JournalEntry { Time = time, State = newState, Text = text });
            state = newState;
            since = time;
        }

        // Time is the only other thing that changes the state: a suspended agent wakes when its
        // delay is over, and a pause ends at its end.
        void ApplyTime(DateTime now)
        {
            if (state != Awake && now >= wakeAt)
            {
                Record(wakeAt, Awake, "Wake");
                lastWake = wakeAt;
            }
            if (pause != null && now >= pause.End)
                pause = null;
        }

        internal static string Format(DateTime time)
        {
            return time == DateTime.MinValue ? "-" : time.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        internal static bool TryParse(string text, out DateTime time)
        {
            return DateTime.TryParseExact(text, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time);
        }

        internal List<string> Status()
        {
            lock (sync)
            {
                DateTime now = DateTime.Now;
                ApplyTime(now);
                TimeSpan offset = TimeZone.CurrentTimeZone.GetUtcOffset(now);
                return new List<string>
                {
                    "State " + state,
                    "Since " + Format(since),
                    "Now " + Format(now),
                    "Started " + Format(started),
                    "UtcOffset " + ((int)offset.TotalMinutes).ToString(CultureInfo.InvariantCulture),
                    "LastSleep " + Format(lastSleep),
                    "LastWake " + Format(lastWake),
                    "PauseStart " + Format(pause == null ? DateTime.MinValue : pause.Start),
                    "PauseEnd " + Format(pause == null ? DateTime.MinValue : pause.End),
                    "Reason " + Reason(now),
                    "Idle " + ((int)(now - lastCommand).TotalSeconds).ToString(CultureInfo.InvariantCulture),
                    "History " + journal.Count.ToString(CultureInfo.InvariantCulture),
                    "Spans " + spans.Count.ToString(CultureInfo.InvariantCulture),
                    "SleepStamp " + Format(sleepStamp),
                    "WakeStamp " + Format(wakeStamp),
                    "Version " + typeof(AgentState).Assembly.GetName().Version,
                    "Message " + message,
                };
            }
        }

        // The key of the newest span that still runs (the pause or a started policy), or empty.
        string Reason(DateTime now)
        {
            for (int i = spans.Count - 1; i >= 0; i--)
                if (spans[i].End > now)
                    return spans[i].Key;
            return string.Empty;
        }

        internal List<string> SystemInfo()
        {
            return new List<string>
            {
                "1\tMachineName\t" + Environment.MachineName,
                "1\tOSVersion\t" + Environment.OSVersion,
                "1\tProcessorCount\t" + Environment.ProcessorCount,
                "1\tIs64BitOperatingSystem\t" + Environment.Is64BitOperatingSystem,
                "2\tUserName\t" + Environment.UserName,
                "2\tVersion\t" + Environment.Version,
                "2\tWorkingSet\t" + Environment.WorkingSet,
                "2\tCurrentDirectory\t" + Environment.CurrentDirectory,
            };
        }

        internal List<string> History()
        {
            lock (sync)
            {
                ApplyTime(DateTime.Now);
                List<string> lines = new List<string>();
                foreach (JournalEntry entry in journal)
                    lines.Add(Format(entry.Time) + " " + entry.State + " " + entry.Text);
                return lines;
            }
        }

        internal List<string> Policies()
        {
            lock (sync)
            {
                List<string> lines = new List<string>();
                foreach (Span span in spans)
                    lines.Add(span.Kind + " " + Format(span.Start) + " " + Format(span.End) + " " + span.Key);
                return lines;
            }
        }

        internal List<string> SleepLists()
        {
            lock (sync)
            {
                List<string> lines = new List<string> { "Stamp " + Format(sleepStamp) };
                foreach (string item in sleepSchedules)
                    lines.Add("S " + item);
                foreach (string item in powerPlans)
                    lines.Add("P " + item);
                return lines;
            }
        }

        internal List<string> WakeList()
        {
            lock (sync)
            {
                List<string> lines = new List<string> { "Stamp " + Format(wakeStamp) };
                foreach (string item in wakeSchedules)
                    lines.Add("W " + item);
                return lines;
            }
        }

        // Every command counts as activity; the caller holds the lock.
        DateTime TakeCommand()
        {
            DateTime now = DateTime.Now;
            ApplyTime(now);
            lastCommand = now;
            return now;
        }

        // Sleep and Hibernate are refused while the agent is not awake or a pause keeps it awake.
        internal bool Suspend(bool hibernate)
        {
            lock (sync)
            {
                DateTime now = TakeCommand();
                string command = hibernate ? "Hibernate" : "Sleep";
                if (state != Awake || pause != null)
                {
                    message = "Rejected " + command;
                    return false;
                }
                message = string.Empty;
                Record(now, hibernate ? Hibernating : Suspended, command);
                lastSleep = now;
                wakeAt = now + wakeDelay;
                return true;
            }
        }

        // A new pause while one runs moves the end of the running one.
        internal bool Pause(TimeSpan duration)
        {
            lock (sync)
            {
                DateTime now = TakeCommand();
                if (state != Awake || duration <= TimeSpan.Zero)
                    return false;
                if (pause == null)
                {
                    pause = new Span { Kind = PowerRequestKind, Start = now, Key = PauseKey };
                    spans.Add(pause);
                }
                pause.End = now + duration;
                message = string.Empty;
                return true;
            }
        }

        // Something on the client keeps it awake for a while: a span of the given kind (P, D, R, G
        // or N) and key.
        internal bool StartPolicy(string kind, TimeSpan duration, string key)
        {
            lock (sync)
            {
                DateTime now = TakeCommand();
                if (kind.Length != 1 || "PDRGN".IndexOf(kind[0]) < 0 || duration <= TimeSpan.Zero || key.Trim().Length == 0)
                    return false;
                spans.Add(new Span { Kind = kind, Start = now, End = now + duration, Key = key });
                return true;
            }
        }

        internal bool Resume()
        {
            lock (sync)
            {
                DateTime now = TakeCommand();
                if (pause != null)
                {
                    pause.End = now;
                    pause = null;
                }
                return true;
            }
        }

        internal bool Sound()
        {
            lock (sync)
            {
                TakeCommand();
                return true;
            }
        }

        // The update is taken only when it was made against the current list; the list then gets a
        // new stamp, later than the old one. The caller holds the lock.
        bool TakeUpdate(DateTime basedOn, ref DateTime listStamp, out DateTime stamp)
        {
            DateTime now = TakeCommand();
            bool taken = basedOn == listStamp;
            if (taken)
                listStamp = now > listStamp ? now : listStamp.AddTicks(1);
            stamp = listStamp;
            return taken;
        }

        internal bool UpdateSleepLists(DateTime basedOn, List<string> schedules, List<string> plans, out DateTime stamp)
        {
            lock (sync)
            {
                if (!TakeUpdate(basedOn, ref sleepStamp, out stamp))
                    return false;
                sleepSchedules = schedules;
                powerPlans = plans;
                return true;
            }
        }

        internal bool UpdateWakeList(DateTime basedOn, List<string> schedules, out DateTime stamp)
        {
            lock (sync)
            {
                if (!TakeUpdate(basedOn, ref wakeStamp, out stamp))
                    return false;
                wakeSchedules = schedules;
                return true;
            }
        }
    }
}
