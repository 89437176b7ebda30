/*
 * Matches the weekdays listed in Days; Summary joins their enum names with a StringTable
 * separator, Serialize prefixes that text, and AddDay skips duplicates.
 */
using System;
using System.Collections.Generic;
using WinSleepMonitor;
using Localization;

namespace Data {
    class WeeklyRecurrence : App.Configuration.RecurrenceRule {
        internal List<DayOfWeek> Days = new List<DayOfWeek>();

        internal override bool Occurs(DateTime date) {
            return Days.Contains(date.DayOfWeek);
        }

        internal override DateTime NextOccurrence(DateTime start) {
            // Seven offsets cover every weekday once, so MaxValue comes back only when Days is
            // empty; with Days {Monday} and a Wednesday start, offset 5 returns the following
            // Monday.
            for (int offset = 0; offset < 7; offset++) {
                DateTime date = start.Date.AddDays(offset);

                if (Days.Contains(date.DayOfWeek))
                    return date;
            }

            return DateTime.MaxValue;
        }

        internal void AddDay(DayOfWeek day) {
            if (!Days.Contains(day))
                Days.Add(day);
        }

        internal override string Summary() {
            string rtn = string.Empty;
            foreach (DayOfWeek day in Days) {
                if (!string.IsNullOrEmpty(rtn))
                    rtn += StringTable.cce();

                rtn += day.ToString();
            }

            return rtn;
        }

        internal override string Kind() {
            return StringTable.crp();
        }

        internal override string Serialize() {
            return StringTable.eec() + Summary();
        }
    }
}
