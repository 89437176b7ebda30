// Wire format between PowerMonitor and the agent on the client (the project's own; see also
// stubs/SleepAgent, which stands in for the agent):
//
//   TCP, one request per connection, UTF-8 lines ending in "\n".
//   Request:  <verb> [argument]               one line
//             <item lines> and "."             only for the two Update verbs
//   Reply:    Acknowledged [stamp] | Rejected [stamp] | Unknown
//             <data lines>
//             .                                end of the reply
//   Times are "yyyy-MM-ddTHH:mm:ss.fffffff" in the client's local time, "-" for none.
//
//   Status                  "<Key> <value>" lines: State (Awake, Suspended, Hibernating), Since
//                           (last state change), Now, Started, UtcOffset (minutes), LastSleep,
//                           LastWake, PauseStart, PauseEnd, Reason (policy key keeping it awake, or
//                           empty), Idle (seconds), History and Spans (counts), SleepStamp,
//                           WakeStamp, Version, Message.
//   SystemInfo              "<group>\t<name>\t<value>", group 1 = computer, 2 = agent.
//   History                 "<time> <state> <text>", oldest first.
//   Policies                "<kind> <start> <end> <key>", kind P program, D device, R power
//                           request, G global policy, N named policy.
//   SleepSchedules          "Stamp <time>", then "S <item>" per schedule and "P <item>" per plan.
//   WakeSchedules           "Stamp <time>", then "W <item>" per schedule.
//   Sleep, Hibernate, ResumeSchedules, Sound, StayAwake <seconds>
//                           Acknowledged or Rejected.
//   UpdateSleepSchedules <stamp>, then S and P items and "."
//   UpdateWakeSchedules <stamp>, then W items and "."
//                           Acknowledged <new stamp> when <stamp> is the list's current stamp,
//                           else Rejected <current stamp>.
//   Policy <kind> <minutes> <key>
//                           Acknowledged or Rejected. Not sent by the program: a way for a user to
//                           make something keep the agent stand-in awake (a span of that kind and
//                           key, reported in Policies and, while it lasts, as Reason in Status).
//   Items are the program's own serialized text with "\" written "\\", CR "\r" and LF "\n".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using WinSleepMonitor;

namespace App.Configuration
{
    /// <summary>
    /// One monitored client: its settings, its link to the agent on that computer, and the events
    /// raised when the agent reports something new.
    /// </summary>
    internal class PowerMonitor
    {
        internal const string TimeFormat = "yyyy-MM-ddTHH:mm:ss.fffffff";
        private const string Acknowledged = "Acknowledged";
        private const string EndOfReply = ".";
        private const int ConnectTimeoutMs = 2000;
        private const int ReadTimeoutMs = 5000;

        private static readonly TimeSpan MinInterval = TimeSpan.FromSeconds(1);
        private static readonly TimeSpan MaxInterval = TimeSpan.FromHours(1);

        // Default poll interval.
        internal static TimeSpan DefaultInterval
        {
            get { return TimeSpan.FromSeconds(10); }
        }

        // Port is valid.
        internal static bool IsValidPort(int port)
        {
            return port >= 1 && port <= 65535;
        }

        // Idle threshold (minutes) is valid.
        internal static bool IsValidIdleThreshold(int idle)
        {
            return idle >= 1 && idle <= 1440;
        }

        // Poll interval is valid.
        internal static bool IsValidInterval(TimeSpan interval)
        {
            return interval >= MinInterval && interval <= MaxInterval;
        }

        private readonly string host;
        private readonly int port;
        internal readonly bool IsDomainName;
        internal ProgramSettings Settings = new ProgramSettings();

        private string name = string.Empty;
        private string freeText = string.Empty;
        private int idleThreshold = 9;
        private bool enabled;
        private TimeSpan interval = DefaultInterval;
        private DateTime lastCommand = DateTime.MinValue;

        private readonly object gate = new object();
        private int generation;
        private bool pollRequested;
        private EventHandler<MonitorEventArgs> statusChanged;
        private EventHandler<EventArgs> settingsChanged;

        private Dictionary<string, string> lastStatus;
        private volatile bool reachable;
        private bool polledOk;
        private DateTime connectedSince = DateTime.MinValue;
        private string lastSince;
        private string lastStamps;
        private string lastCounts;

        internal PowerMonitor(string host, bool isDomainName, int port)
        {
            this.host = host;
            IsDomainName = isDomainName;
            this.port = port;
        }

        // The status of an agent that has not answered: no status values.
        private static readonly MonitorEventArgs NoStatus = new MonitorEventArgs(MonitorEventArgs.ChangeKind.Unchanged, TimeSpan.Zero, null, -1);

        // Last status event (Unchanged until the agent has answered).
        internal MonitorEventArgs LastEvent = NoStatus;

        // Policy column text: the policy keeping the client awake, else its last power state.
        internal object AwakePolicy;
        internal object LastState;

        internal string GetHost()
        {
            return host;
        }

        internal int GetPort()
        {
            return port;
        }

        internal string GetDisplayName()
        {
            return string.IsNullOrWhiteSpace(name) ? host : name;
        }

        internal void SetName(string value)
        {
            SetSetting(ref name, value ?? string.Empty);
        }

        // Identity text for log lines.
        internal string GetLogName()
        {
            return GetDisplayName() + " (" + host + ":" + port.ToString(CultureInfo.InvariantCulture) + ")";
        }

        internal string FreeText
        {
            get { return freeText; }
            set { SetSetting(ref freeText, value ?? string.Empty); }
        }

        // Idle threshold in minutes: a client idle this long counts as Idle, else Busy.
        internal int IdleThreshold
        {
            get { return idleThreshold; }
            set { SetSetting(ref idleThreshold, value); }
        }

        private void SetSetting<T>(ref T field, T value)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
                return;
            field = value;
            RaiseSettingsChanged();
        }

        internal bool IsEnabled()
        {
            return enabled;
        }

        // Enabling starts polling the agent on a background thread; disabling stops it.
        internal void SetEnabled(bool value)
        {
            lock (gate)
            {
                if (enabled == value)
                    return;
                enabled = value;
                generation++;
                Monitor.PulseAll(gate);
                if (enabled)
                {
                    int current = generation;
                    Thread poller = new Thread(() => PollLoop(current));
                    poller.IsBackground = true;
                    poller.Start();
                }
            }
            RaiseSettingsChanged();
        }

        internal TimeSpan GetInterval()
        {
            return interval;
        }

        internal void SetInterval(TimeSpan value)
        {
            lock (gate)
            {
                if (interval == value)
                    return;
                interval = value;
                Monitor.PulseAll(gate);
            }
            RaiseSettingsChanged();
        }

        internal string GetMonitorName()
        {
            return host + ":" + port.ToString(CultureInfo.InvariantCulture);
        }

        // Time the last command was sent to the agent.
        internal DateTime GetLastCommandTime()
        {
            return lastCommand;
        }

        // Whether the agent answered the last request.
        internal bool IsReachable()
        {
            return reachable;
        }

        internal void Subscribe(EventHandler<MonitorEventArgs> handler)
        {
            lock (gate)
                statusChanged += handler;
        }

        internal void Unsubscribe(EventHandler<MonitorEventArgs> handler)
        {
            lock (gate)
                statusChanged -= handler;
        }

        internal void Subscribe(EventHandler<EventArgs> handler)
        {
            lock (gate)
                settingsChanged += handler;
        }

        internal void Unsubscribe(EventHandler<EventArgs> handler)
        {
            lock (gate)
                settingsChanged -= handler;
        }

        private void RaiseSettingsChanged()
        {
            EventHandler<EventArgs> handler;
            lock (gate)
                handler = settingsChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        internal void Raise(MonitorEventArgs args)
        {
            EventHandler<MonitorEventArgs> handler;
            lock (gate)
                handler = statusChanged;
            if (handler != null)
                handler(this, args);
        }

        // Sleep, Hibernate or ResumeSchedules.
        internal bool SendPowerCommand(MonitorCommand command)
        {
            if (command != MonitorCommand.Sleep && command != MonitorCommand.Hibernate && command != MonitorCommand.ResumeSchedules)
                return false;
            return SendCommand(command.ToString(), null);
        }

        // Pause the client's sleep schedules: it stays awake for the given time.
        internal bool PauseSchedules(TimeSpan pause)
        {
            return SendCommand(MonitorCommand.StayAwake + " " + ((int)pause.TotalSeconds).ToString(CultureInfo.InvariantCulture), null);
        }

        // Play a sound on the client.
        internal bool PlaySound()
        {
            return SendCommand("Sound", null);
        }

        internal bool SendSleepSchedules(DateTime basedOn, List<string> schedules, List<string> plans)
        {
            List<string> items = new List<string>();
            foreach (string item in schedules)
                items.Add("S " + Escape(item));
            foreach (string item in plans)
                items.Add("P " + Escape(item));
            return SendCommand(MonitorCommand.UpdateSleepSchedules + " " + FormatTime(basedOn), items);
        }

        internal bool SendWakeSchedules(DateTime basedOn, List<string> wakeSchedules)
        {
            List<string> items = new List<string>();
            foreach (string item in wakeSchedules)
                items.Add("W " + Escape(item));
            return SendCommand(MonitorCommand.UpdateWakeSchedules + " " + FormatTime(basedOn), items);
        }

        private bool SendCommand(string request, List<string> items)
        {
            List<string> reply = Request(request, items);
            if (reply == null)
                return false;
            lastCommand = DateTime.Now;
            bool acknowledged = reply[0] == Acknowledged || reply[0].StartsWith(Acknowledged + " ", StringComparison.Ordinal);
            if (acknowledged)
                RequestPoll();
            return acknowledged;
        }

        /// <summary>
        /// Sends one request and returns the reply lines (the first is the result), or null when
        /// the agent cannot be reached or the reply is cut short.
        /// </summary>
        private List<string> Request(string request, List<string> items)
        {
            List<string> reply = null;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    IAsyncResult connecting = client.BeginConnect(host, port, null, null);
                    if (connecting.AsyncWaitHandle.WaitOne(ConnectTimeoutMs) && client.Connected)
                    {
                        client.EndConnect(connecting);
                        using (NetworkStream stream = client.GetStream())
                        using (StreamReader reader = new StreamReader(stream, new UTF8Encoding(false)))
                        using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false)))
                        {
                            stream.ReadTimeout = ReadTimeoutMs;
                            writer.NewLine = "\n";
                            writer.WriteLine(request);
                            if (items != null)
                            {
                                foreach (string item in items)
                                    writer.WriteLine(item);
                                writer.WriteLine(EndOfReply);
                            }
                            writer.Flush();

                            List<string> lines = new List<string>();
                            string line;
                            while ((line = reader.ReadLine()) != null && line != EndOfReply)
                                lines.Add(line);
                            if (line != null && lines.Count > 0)
                                reply = lines;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            reachable = reply != null;
            return reply;
        }

        /// <summary>
        /// Asks the agent for data and returns the lines after the result, or null when the agent
        /// cannot be reached or does not acknowledge the request.
        /// </summary>
        internal List<string> Query(string request)
        {
            List<string> reply = Request(request, null);
            if (reply == null || reply[0] != Acknowledged)
                return null;
            reply.RemoveAt(0);
            return reply;
        }

        /// <summary>
        /// Asks the agent for its status and keeps it as the last status. Null when unreachable.
        /// </summary>
        internal Dictionary<string, string> ReadStatus()
        {
            List<string> lines = Query("Status");
            if (lines == null)
            {
                lock (gate)
                    connectedSince = DateTime.MinValue;
                return null;
            }

            Dictionary<string, string> status = new Dictionary<string, string>();
            foreach (string line in lines)
            {
                int space = line.IndexOf(' ');
                if (space > 0)
                    status[line.Substring(0, space)] = line.Substring(space + 1);
            }
            lock (gate)
            {
                if (connectedSince == DateTime.MinValue)
                    connectedSince = GetTime(status, "Now");
                lastStatus = status;
            }
            return status;
        }

        // The last status the agent gave, or null.
        internal Dictionary<string, string> GetLastStatus()
        {
            lock (gate)
                return lastStatus;
        }

        // Client time since which the agent has answered without a break.
        internal DateTime GetConnectedSince()
        {
            lock (gate)
                return connectedSince;
        }

        // The stamps of the schedule lists open editors were told to reload: a poll reports the
        // config changed only for other stamps.
        internal void SetLoadedStamps(DateTime sleepStamp, DateTime wakeStamp)
        {
            lock (gate)
                lastStamps = FormatTime(sleepStamp) + " " + FormatTime(wakeStamp);
        }

        private void RequestPoll()
        {
            lock (gate)
            {
                pollRequested = true;
                Monitor.PulseAll(gate);
            }
        }

        private void PollLoop(int current)
        {
            bool first = true;
            while (true)
            {
                lock (gate)
                {
                    if (current != generation)
                        return;
                    pollRequested = false;
                }

                Poll(first);
                first = false;

                lock (gate)
                {
                    if (current != generation)
                        return;
                    if (!pollRequested)
                        Monitor.Wait(gate, interval);
                }
            }
        }

        private void Poll(bool first)
        {
            Dictionary<string, string> status = ReadStatus();
            if (status == null)
            {
                // An unreachable agent is a state: reported once, with no status values.
                AwakePolicy = null;
                if (polledOk || first)
                {
                    LastEvent = NoStatus;
                    Raise(LastEvent);
                }
                polledOk = false;
                lastSince = null;
                return;
            }
            polledOk = true;

            MonitorEventArgs.ChangeKind kind;
            string reason = GetText(status, "Reason");
            int count;
            string state = GetText(status, "State");
            int idleMinutes = GetInt(status, "Idle") / 60;
            bool awake = state == MachinePowerState.Awake.ToString();
            if (awake && reason.Length > 0)
            {
                kind = MonitorEventArgs.ChangeKind.StayAwake;
                count = 1;
            }
            else if (!awake || idleMinutes >= IdleThreshold)
            {
                kind = MonitorEventArgs.ChangeKind.Idle;
                count = 0;
            }
            else
            {
                kind = MonitorEventArgs.ChangeKind.Busy;
                count = idleMinutes;
            }

            object policy = reason.Length > 0 ? reason : null;
            AwakePolicy = policy;
            LastState = state;
            TimeSpan inState = GetTime(status, "Now") - GetTime(status, "Since");
            string since = GetText(status, "Since");
            MonitorEventArgs previous = LastEvent;
            bool changed = previous.GetChangeKind() != kind || !Equals(previous.GetPolicy(), policy) || previous.GetCount() != count || lastSince != since;
            lastSince = since;
            MonitorEventArgs current = new MonitorEventArgs(kind, inState, policy, count);
            LastEvent = current;
            if (changed)
                Raise(current);

            string stamps = GetText(status, "SleepStamp") + " " + GetText(status, "WakeStamp");
            string counts = GetText(status, "History") + " " + GetText(status, "Spans") + " " + GetText(status, "PauseEnd");
            bool configChanged;
            lock (gate)
            {
                configChanged = lastStamps != null && lastStamps != stamps;
                lastStamps = stamps;
            }
            bool dailyListChanged = lastCounts != null && lastCounts != counts;
            lastCounts = counts;
            if (first || configChanged || dailyListChanged)
                Raise(new MonitorEventArgs(current, configChanged, dailyListChanged, first, configChanged));
        }

        internal static string GetText(Dictionary<string, string> status, string key)
        {
            string value;
            return status != null && status.TryGetValue(key, out value) ? value : string.Empty;
        }

        internal static int GetInt(Dictionary<string, string> status, string key)
        {
            int value;
            return int.TryParse(GetText(status, key), NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        internal static DateTime GetTime(Dictionary<string, string> status, string key)
        {
            return ParseTime(GetText(status, key));
        }

        internal static DateTime ParseTime(string text)
        {
            DateTime time;
            return DateTime.TryParseExact(text, TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out time) ? time : DateTime.MinValue;
        }

        internal static string FormatTime(DateTime time)
        {
            return time == DateTime.MinValue ? "-" : time.ToString(TimeFormat, CultureInfo.InvariantCulture);
        }

        internal static string Escape(string item)
        {
            return item.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        internal static string Unescape(string item)
        {
            StringBuilder text = new StringBuilder(item.Length);
            for (int i = 0; i < item.Length; i++)
            {
                char c = item[i];
                if (c == '\\' && i + 1 < item.Length)
                {
                    char next = item[++i];
                    text.Append(next == 'r' ? '\r' : next == 'n' ? '\n' : next);
                }
                else
                {
                    text.Append(c);
                }
            }
            return text.ToString();
        }
    }
}
