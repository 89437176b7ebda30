/*
 * Matches the days of the month listed in Days; Summary joins them in list order with a
 * StringTable separator, Serialize prefixes that text, and AddDay skips duplicates.
 */
using System;
using System.Collections.Generic;

using WinSleepMonitor;
using Localization;

namespace Data {
    class MonthlyRecurrence : App.Configuration.RecurrenceRule {
        internal List<int> Days = new List<int>();

        internal override bool Occurs(DateTime date) {
            return Days.Contains(date.Day);
        }

        internal override DateTime NextOccurrence(DateTime start) {
            // A 62-day scan reaches every day number from 1 to 31 at least once: Days {31} from 1
            // February in a non-leap year returns 31 March at offset 58. Only an empty list or
            // numbers outside 1 to 31 give MaxValue.
            for (int offset = 0; offset < 62; offset++) {
                DateTime date = start.Date.AddDays(offset);

                if (Days.Contains(date.Day))
                    return date;
            }

            return DateTime.MaxValue;
        }

        internal void AddDay(int day) {
            if (!Days.Contains(day))
                Days.Add(day);
        }

        internal override string Summary() {
            string rtn = string.Empty;
            foreach (int day in Days) {
                if (!string.IsNullOrEmpty(rtn))
                    rtn += StringTable.cce();

                rtn += day.ToString();
            }

            return rtn;
        }

        internal override string Kind() {
            return StringTable.crq();
        }

        internal override string Serialize() {
            return StringTable.eed() + Summary();
        }
    }
}
