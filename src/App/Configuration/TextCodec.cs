using System;
using System.Collections.Generic;
using System.Globalization;

namespace App.Configuration
{
    /// <summary>
    /// Reads and writes the values of the project's text format: "key=value" parts joined by ';',
    /// with times, date-times and lists written so that they read back exactly.
    /// </summary>
    static class TextCodec
    {
        /// <summary>
        /// Splits one part at its first '=', so the value may itself hold '='. A part without '='
        /// or with an empty key gives false.
        /// </summary>
        internal static bool SplitPart(string part, out string key, out string value)
        {
            int index = part.IndexOf('=');
            if (index <= 0)
            {
                key = null;
                value = null;
                return false;
            }

            key = part.Substring(0, index);
            value = part.Substring(index + 1);
            return true;
        }

        internal static TimeSpan ParseTimeSpan(string text)
        {
            return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
        }

        internal static string FormatTimeSpan(TimeSpan time)
        {
            return time.ToString("c", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Returns the text when it holds a value; an empty text throws with the message.
        /// </summary>
        internal static string RequireText(string text, string message)
        {
            if (string.IsNullOrEmpty(text))
                throw new ApplicationException(message + text);

            return text;
        }

        /// <summary>
        /// Reads the round-trip form that FormatDateTime(DateTime) writes, kind included.
        /// </summary>
        internal static DateTime ParseDateTime(string text)
        {
            return DateTime.ParseExact(text, "o", CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
        }

        internal static string FormatDateTime(DateTime time)
        {
            return time.ToString("o", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Empty entries are dropped, so an empty text gives an empty list.
        /// </summary>
        internal static List<string> SplitList(string text, char separator)
        {
            return new List<string>(text.Split(new char[] { separator }, StringSplitOptions.RemoveEmptyEntries));
        }

        internal static string JoinList(List<string> items, char separator)
        {
            return string.Join(separator.ToString(), items);
        }
    }
}
