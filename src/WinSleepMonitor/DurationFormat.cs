using System;

namespace WinSleepMonitor
{
    /// <summary>
    /// Numeric text for time spans: UTC offsets such as "+01:00" and durations such as "1:30:00".
    /// </summary>
    internal static class DurationFormat
    {
        /// <summary>
        /// Sign, hours and minutes, rounded to the nearest minute.
        /// </summary>
        internal static string FormatTimeZoneRelativeApproximate(TimeSpan offset)
        {
            long minutes = (long)Math.Round(offset.TotalMinutes);
            string sign = minutes < 0 ? "-" : "+";
            minutes = Math.Abs(minutes);
            return sign + (minutes / 60).ToString("00") + ":" + (minutes % 60).ToString("00");
        }

        internal static string FormatDuration(TimeSpan duration)
        {
            return FormatDuration(duration, true);
        }

        /// <summary>
        /// The short form counts whole hours ("26:05:00"); the long form puts any days in front
        /// ("1.02:05:00"). Fractions of a second are dropped; a negative span gets a minus sign.
        /// </summary>
        internal static string FormatDuration(TimeSpan duration, bool shortForm)
        {
            string sign = duration < TimeSpan.Zero ? "-" : string.Empty;
            TimeSpan d = duration.Duration();
            d = new TimeSpan(d.Ticks - d.Ticks % TimeSpan.TicksPerSecond);
            if (shortForm)
            {
                return sign + ((long)d.TotalHours).ToString() + ":" + d.Minutes.ToString("00") + ":" + d.Seconds.ToString("00");
            }
            return sign + d.ToString("c");
        }
    }
}
