using System;
using System.Globalization;

namespace WinSleepMonitor
{
    /// <summary>
    /// Display text for times; DateTime.MinValue stands for "not set" and shows as empty text.
    /// </summary>
    internal static class TextFormatter
    {
        internal static bool IsSet(DateTime time)
        {
            return time != DateTime.MinValue;
        }

        internal static string FormatDateTime(DateTime time)
        {
            return IsSet(time) ? time.ToString("g", CultureInfo.CurrentCulture) : string.Empty;
        }

        internal static string FormatFullDateTime(DateTime time)
        {
            return IsSet(time) ? time.ToString("F", CultureInfo.CurrentCulture) : string.Empty;
        }

        internal static string FormatLongDuration(TimeSpan duration)
        {
            return DurationFormat.FormatDuration(duration, false);
        }

        internal static string FormatTimeOfDay(DateTime time)
        {
            return time.ToString("T", CultureInfo.CurrentCulture);
        }
    }
}
