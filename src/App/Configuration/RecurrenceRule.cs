using System;

using WinSleepMonitor;
using Localization;

namespace App.Configuration {
    /// <summary>
    /// Base class for daily, weekly and monthly recurrence. Parse turns the serialized form back
    /// into the right subclass.
    /// </summary>
    abstract class RecurrenceRule {
        // schedule kind identifiers
        protected const string DailyKind = "Daily";
        protected const string WeeklyKind = "Weekly";
        protected const string MonthlyKind = "Monthly";

        // does this datetime comply with the schedule
        internal abstract bool Occurs(DateTime date);

        // what is the next date and time to occur on or after the specified date
        internal abstract DateTime NextOccurrence(DateTime date);

        // return a printable string with the rules
        internal abstract string Summary();

        // get the name identifying the kind of this schedule
        internal abstract string Kind();

        // serialize the derived class so it can unserialized and the type will be determined
        internal abstract string Serialize();

        // what is the next date and time this policy can occur   
        internal DateTime NextTime(DateTime from, TimeSpan timeOfDay)
        {
            // MaxValue means no occurrence was found. Callers use it as "never".
            DateTime next = DateTime.MaxValue;
            DateTime day = NextOccurrence(from.Date);

            // Today is used only if it occurs and timeOfDay has not yet passed. A time exactly
            // equal to 'from' moves to the next occurrence.
            if (day == from.Date && from.TimeOfDay < timeOfDay) {
                // today
                next = day.Add(timeOfDay);

            } else {
                // on or after next day
                day = NextOccurrence(from.Date.AddDays(1d));
                // Stops day.Add(timeOfDay) from going past DateTime.MaxValue when NextOccurrence
                // returned MaxValue.
                if (day < DateTime.MaxValue.Date) {
                    next = day.Add(timeOfDay);
                }
            }

            return next;
        }

        // unserialize a schedule from a string
        internal static RecurrenceRule Parse(string serialized)        {
            RecurrenceRule rule = null;
            // A daily rule is matched on the whole string. Weekly and monthly rules are matched on
            // a prefix followed by a comma-separated list.
            if (serialized == StringTable.cro())            {
                rule = new Data.DailyRecurrence();

            } else if (serialized.StartsWith(StringTable.crp()))            {
                serialized = serialized.Substring(StringTable.crp().Length).Trim();

                string[] days = serialized.Split(',');
                Data.WeeklyRecurrence weekly = new Data.WeeklyRecurrence();
                rule = weekly;

                // Day names have to match DayOfWeek names, and Enum.Parse throws on anything else.
                // Empty entries, for example from a trailing comma, are skipped.
                foreach (string day in days)
                    if (!string.IsNullOrWhiteSpace(day))
                        weekly.Days.Add((DayOfWeek)Enum.Parse(typeof(DayOfWeek), day));

            } else if (serialized.StartsWith(StringTable.crq()))            {
                serialized = serialized.Substring(StringTable.crq().Length).Trim();

                string[] days = serialized.Split(',');
                Data.MonthlyRecurrence monthly = new Data.MonthlyRecurrence();
                rule = monthly;

                // Day numbers that are not integers make int.Parse throw. Empty entries are
                // skipped.
                foreach (string day in days)
                    if (!string.IsNullOrWhiteSpace(day))
                        monthly.Days.Add(int.Parse(day));

            } else {
                // Any unknown format throws, so the schedule that holds it fails to load.
                throw new ApplicationException(StringTable.crr() + serialized);
            }

            return rule;
        }
    }
}
