/*
 * Matches every day: Occurs is always true and NextOccurrence returns the given date at midnight,
 * so NextTime moves to the next day only once today's time has passed.
 */
using System;

using App.Configuration;
namespace Data {
    class DailyRecurrence : RecurrenceRule {
        internal override bool Occurs(DateTime date) { return true; }

        internal override DateTime NextOccurrence(DateTime date) { return date.Date; }

        internal override string Summary() {
            return string.Empty;
        }

        internal override string Kind() {
            return Localization.StringTable.cro();
        }

        internal override string Serialize() {
            return Localization.StringTable.cro();
        }
    }
}
