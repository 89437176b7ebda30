using System;
using System.Globalization;

namespace WinSleepMonitor
{
    /// <summary>
    /// Display text for times; DateTime.MinValue stands for "not set" and shows as empty text.
    /// </summary>
    internal static class TextFormatter
    {
        internal static bool auq(DateTime time)
        {
            return time != DateTime.MinValue;
        }

        internal static string auw(DateTime time)
        {
            return auq(time) ? time.ToString("g", CultureInfo.CurrentCulture) : string.Empty;
        }

        internal static string aus(DateTime time)
        {
            return auq(time) ? time.ToString("F", CultureInfo.CurrentCulture) : string.Empty;
        }

        internal static string aur(TimeSpan duration)
        {
            return DurationFormat.aux(duration, false);
        }

        internal static string FormatTimeOfDay(DateTime time)
        {
            return time.ToString("T", CultureInfo.CurrentCulture);
        }
    }
}
