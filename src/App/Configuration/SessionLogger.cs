/*
 * Holds the program's shared state as static fields and keeps it on disk. Persist writes the
 * settings as the first line and, only while clients are remembered, one line per client. Load
 * reads them back through ReadParts, which relies on TextCodec.SplitPart. WriteLog appends to a
 * log file derived from ConfigPath, and RunLocked serialises work by lock name.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Media;

namespace App.Configuration
{
    /// <summary>
    /// The program's shared state: the clients, the settings, the shutdown flag, the log and the
    /// beeps. Persist and Load keep clients and settings in one file of "key=value" parts joined
    /// by ';': the first line holds the settings, each further line one client.
    /// </summary>
    static class SessionLogger
    {
        private const string ShowToolTipsKey = "showToolTips";
        private const string LogEventsKey = "logEvents";
        private const string RememberClientsKey = "rememberClients";
        private const string LogMovementKey = "logMovement";
        private const string CheckDurationKey = "checkDuration";

        private const string HostKey = "host";
        private const string DomainKey = "isDomainName";
        private const string PortKey = "port";
        private const string NameKey = "name";
        private const string TextKey = "text";
        private const string IdleKey = "idle";
        private const string EnabledKey = "enabled";
        private const string IntervalKey = "interval";
        private const string SettingsKey = "settings";

        private const string DebugVariable = "WINSLEEPMONITOR_DEBUG";

        /// <summary>
        /// Holds one lock object per name for the life of the program; entries are never removed.
        /// </summary>
        private static readonly ConcurrentDictionary<string, object> locks = new ConcurrentDictionary<string, object>();
        private static readonly object logLock = new object();

        internal static bool IsShuttingDown;
        internal static AppSettings CurrentSettings = new AppSettings();
        internal static List<PowerMonitor> Entries = new List<PowerMonitor>();

        /// <summary>
        /// The saved state; the log sits beside it. Tests point it elsewhere.
        /// </summary>
        internal static string ConfigPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WinSleepMonitor", "WinSleepMonitor.cfg");

        internal static bool IsDebugEnabled()
        {
            // Any non-empty value turns debugging on, even "0" or "false".
            return !string.IsNullOrEmpty(Environment.GetEnvironmentVariable(DebugVariable));
        }

        /// <summary>
        /// A host name is compared without case, an IP address as written; the port must match too.
        /// </summary>
        internal static bool HasMatchingEntry(string domain, string ip, int port)
        {
            foreach (PowerMonitor entry in Entries)
            {
                // The port is checked first, so a host on another port never matches; for example,
                // host "pc1" on port 80 does not match a query for port 81.
                if (entry.GetPort() != port)
                    continue;
                // With domain "Server.Local", an entry whose host is "server.local" matches; an
                // empty domain skips this test.
                if (!string.IsNullOrEmpty(domain) && string.Equals(entry.GetHost(), domain, StringComparison.OrdinalIgnoreCase))
                    return true;
                if (!string.IsNullOrEmpty(ip) && entry.GetHost() == ip)
                    return true;
            }

            return false;
        }

        internal static PowerMonitor AddEntry(string host, bool isDomainName, int port, bool persist)
        {
            PowerMonitor entry = new PowerMonitor(host, isDomainName, port);
            Entries.Add(entry);
            // Passing false adds the client only in memory; it reaches the file at the next
            // Persist.
            if (persist)
                Persist();

            return entry;
        }

        internal static void Persist()
        {
            AppSettings settings = CurrentSettings;
            List<string> lines = new List<string>();
            lines.Add(ShowToolTipsKey + "=" + settings.ShowToolTips + ";" + LogEventsKey + "=" + settings.LogEvents + ";" +
                RememberClientsKey + "=" + settings.RememberClients + ";" + LogMovementKey + "=" + settings.LogMovement + ";" +
                CheckDurationKey + "=" + settings.CheckDuration);

            // With RememberClients off only the settings line is written, so the next Load ends
            // with no clients.
            if (settings.RememberClients)
            {
                foreach (PowerMonitor entry in Entries)
                {
                    // Name, free text and settings are escaped because they may contain ';' or
                    // '=', which would break ReadParts; the interval uses the invariant "c" form
                    // so that ParseTimeSpan reads it back.
                    lines.Add(HostKey + "=" + entry.GetHost() + ";" + DomainKey + "=" + entry.IsDomainName + ";" +
                        PortKey + "=" + entry.GetPort() + ";" + NameKey + "=" + Uri.EscapeDataString(entry.GetDisplayName()) + ";" +
                        TextKey + "=" + Uri.EscapeDataString(entry.FreeText) + ";" + IdleKey + "=" + entry.IdleThreshold + ";" +
                        EnabledKey + "=" + entry.IsEnabled() + ";" + IntervalKey + "=" + TextCodec.FormatTimeSpan(entry.GetInterval()) + ";" +
                        SettingsKey + "=" + Uri.EscapeDataString(entry.Settings.Serialize()));
                }
            }

            // Creates the folder first because File.WriteAllLines does not create missing folders.
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));
            File.WriteAllLines(ConfigPath, lines);
        }

        /// <summary>
        /// Reads what Persist wrote; without a file nothing changes. A client's polling starts
        /// when it is loaded enabled.
        /// </summary>
        internal static void Load()
        {
            if (!File.Exists(ConfigPath))
                return;

            string[] lines = File.ReadAllLines(ConfigPath);
            // An empty file has no first line and throws here.
            Dictionary<string, string> values = ReadParts(lines[0]);
            // A missing key throws KeyNotFoundException from the dictionary, and unparsable text
            // throws FormatException.
            CurrentSettings.ShowToolTips = bool.Parse(values[ShowToolTipsKey]);
            CurrentSettings.LogEvents = bool.Parse(values[LogEventsKey]);
            CurrentSettings.RememberClients = bool.Parse(values[RememberClientsKey]);
            CurrentSettings.LogMovement = bool.Parse(values[LogMovementKey]);
            CurrentSettings.CheckDuration = bool.Parse(values[CheckDurationKey]);

            // Clients are built in a local list and swapped in at the end, so a failing client
            // line leaves Entries unchanged; the settings above are already applied by then.
            List<PowerMonitor> entries = new List<PowerMonitor>();
            for (int i = 1; i < lines.Length; i++)
            {
                values = ReadParts(lines[i]);
                PowerMonitor entry = new PowerMonitor(values[HostKey], bool.Parse(values[DomainKey]), int.Parse(values[PortKey]));
                entry.SetName(Uri.UnescapeDataString(values[NameKey]));
                entry.FreeText = Uri.UnescapeDataString(values[TextKey]);
                entry.IdleThreshold = int.Parse(values[IdleKey]);
                entry.SetInterval(TextCodec.ParseTimeSpan(values[IntervalKey]));
                entry.Settings = new ProgramSettings(Uri.UnescapeDataString(values[SettingsKey]));
                // The enabled flag is applied after every other field, so a client that starts
                // polling here already holds its loaded interval and settings.
                entry.SetEnabled(bool.Parse(values[EnabledKey]));
                entries.Add(entry);
            }

            Entries = entries;
        }

        private static Dictionary<string, string> ReadParts(string line)
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            // A part without '=' or with an empty key is skipped. If a key repeats, the later
            // value wins.
            foreach (string part in line.Split(';'))
            {
                string key;
                string value;
                if (TextCodec.SplitPart(part, out key, out value))
                    values[key] = value;
            }

            return values;
        }

        /// <summary>
        /// Appends a time-stamped line to the log beside the saved state, while logging is on.
        /// </summary>
        internal static void WriteLog(string text)
        {
            if (!CurrentSettings.LogEvents)
                return;

            // The log shares the state file's folder and name, with ".log" in place of ".cfg".
            string logPath = Path.ChangeExtension(ConfigPath, ".log");
            // The lock keeps lines appended by different threads from interleaving.
            lock (logLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(logPath));
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text + Environment.NewLine);
            }
        }

        internal static void BeepWarning()
        {
            SystemSounds.Exclamation.Play();
        }

        internal static void BeepAlert()
        {
            SystemSounds.Asterisk.Play();
        }

        /// <summary>
        /// Runs the body holding the lock of that name. The same thread may take it again from
        /// inside the body.
        /// </summary>
        internal static void RunLocked(string lockName, Action body)
        {
            // GetOrAdd returns the same object for every call with the same name, so bodies under
            // one name never run at once. Monitor locks are reentrant, which lets the body take
            // the same lock again.
            lock (locks.GetOrAdd(lockName, name => new object()))
                body();
        }
    }
}
