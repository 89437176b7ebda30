/*
 * Checks that SessionLogger's static client list and settings survive a Persist and a Load through
 * its config file, and how it matches entries by host and port. Each test gets a fresh instance.
 * Its constructor points ConfigPath into a new temp folder and swaps in an empty Entries list and
 * new AppSettings. Dispose turns off whatever entries are left, puts the three saved statics back
 * and deletes the folder. Since that state is static, the class sits in the "SessionLogger"
 * collection, and xUnit does not run tests of one collection in parallel.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App.Configuration;
using Xunit;

namespace WinSleepMonitor.Tests
{
    [Collection("SessionLogger")]
    public class PersistenceTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the real values
        /// before the constructor replaces them.
        /// </summary>
        private readonly string oldPath = SessionLogger.ConfigPath;
        private readonly List<PowerMonitor> oldEntries = SessionLogger.Entries;
        private readonly AppSettings oldSettings = SessionLogger.CurrentSettings;
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public PersistenceTests()
        {
            SessionLogger.ConfigPath = Path.Combine(folder, "state.cfg");
            SessionLogger.Entries = new List<PowerMonitor>();
            SessionLogger.CurrentSettings = new AppSettings();
        }

        public void Dispose()
        {
            // Load can create entries that are already enabled, as the second client in the first
            // test is, so each one is turned off before the list is swapped back.
            foreach (PowerMonitor entry in SessionLogger.Entries)
                entry.SetEnabled(false);
            SessionLogger.ConfigPath = oldPath;
            SessionLogger.Entries = oldEntries;
            SessionLogger.CurrentSettings = oldSettings;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void TwoClientsAndTheSettingsLoadBack()
        {
            PowerMonitor first = SessionLogger.AddEntry("host.example", true, 57170, false);
            first.SetName("Lab; A=1");
            first.FreeText = "note";
            first.IdleThreshold = 12;
            first.SetInterval(TimeSpan.FromMinutes(2));
            first.Settings.GraphDays = 6;
            PowerMonitor second = SessionLogger.AddEntry("127.0.0.1", false, 57171, true);
            // Enabled only around Persist: the entry is disabled again before Load, so the enabled
            // flag that Load restores can only have come from the file.
            second.SetEnabled(true);
            SessionLogger.CurrentSettings.ShowToolTips = false;
            SessionLogger.CurrentSettings.LogMovement = true;
            SessionLogger.Persist();
            second.SetEnabled(false);
            // Fresh objects, so every assertion below can pass only through what Load read.
            SessionLogger.Entries = new List<PowerMonitor>();
            SessionLogger.CurrentSettings = new AppSettings();

            SessionLogger.Load();

            Assert.Equal(2, SessionLogger.Entries.Count);
            PowerMonitor a = SessionLogger.Entries[0];
            Assert.Equal("host.example", a.GetHost());
            Assert.True(a.IsDomainName);
            Assert.Equal(57170, a.GetPort());
            Assert.Equal("Lab; A=1", a.GetDisplayName());
            Assert.Equal("note", a.FreeText);
            Assert.Equal(12, a.IdleThreshold);
            Assert.Equal(TimeSpan.FromMinutes(2), a.GetInterval());
            Assert.False(a.IsEnabled());
            Assert.Equal(6, a.Settings.GraphDays);
            PowerMonitor b = SessionLogger.Entries[1];
            Assert.Equal("127.0.0.1", b.GetHost());
            Assert.False(b.IsDomainName);
            Assert.True(b.IsEnabled());
            Assert.False(SessionLogger.CurrentSettings.ShowToolTips);
            Assert.True(SessionLogger.CurrentSettings.LogMovement);
        }

        [Fact]
        public void ClientsAreNotKeptWhenRememberClientsIsOff()
        {
            // Entries is not cleared before Load here, so the empty list afterwards also shows
            // that Load does not keep the entries already in memory.
            SessionLogger.AddEntry("host.example", true, 57170, false);
            SessionLogger.CurrentSettings.RememberClients = false;
            SessionLogger.Persist();

            SessionLogger.Load();

            Assert.Empty(SessionLogger.Entries);
            Assert.False(SessionLogger.CurrentSettings.RememberClients);
        }

        [Fact]
        public void MatchingEntryNeedsTheSameHostAndPort()
        {
            // The entry is added with a mixed-case name and is found in lower case, so names
            // compare without regard to case. The port must match too, and a lookup by address
            // alone does not find an entry added by name.
            SessionLogger.AddEntry("Host.Example", true, 57170, false);

            Assert.True(SessionLogger.HasMatchingEntry("host.example", string.Empty, 57170));
            Assert.False(SessionLogger.HasMatchingEntry("host.example", string.Empty, 57171));
            Assert.False(SessionLogger.HasMatchingEntry(string.Empty, "10.0.0.1", 57170));
        }
    }
}
