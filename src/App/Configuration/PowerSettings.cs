/*
 * Builds power options from a semicolon-separated string, handing each entry to
 * TextCodec.SplitPart for its key and value. Unrecognized keys are ignored, and an entry whose
 * value fails to parse is skipped, so that field keeps its default.
 */
using System;

namespace App.Configuration {
  internal class PowerSettings {

    private const char Separator = ';';
    private const string AllowWindowsIdleTimerKey = "allowWindowsIdleTimer";
    private const string SleepWarningDelaySecondsKey = "sleepWarningDelaySeconds";
    internal bool AllowWindowsIdleTimer;
    internal int SleepWarningDelaySeconds = 10;

    internal PowerSettings () {
    }

    internal PowerSettings (string settings) {
      // A null string throws here, outside the per-entry try.
      foreach (string entry in settings.Split (Separator)) {
        try {
          string key, value;
          if (TextCodec.SplitPart (entry, out key, out value)) {
            if (key == AllowWindowsIdleTimerKey) {
              this.AllowWindowsIdleTimer = bool.Parse (value);
            } else if (key == SleepWarningDelaySecondsKey) {
              this.SleepWarningDelaySeconds = int.Parse (value);
            }
          }
        } catch (Exception) {
        }
      }
    }

  }
}
