/*
 * Carries a schedule change as EventArgs: start and end times, a recurrence rule and an enabled
 * flag, each kept in a private field behind paired Get and Set methods. The constructor fills
 * every field through its setter, and the setters stay open, so a receiver can overwrite any value
 * after construction.
 */
using System;

namespace App.Configuration
{
    internal class ScheduleChangedEventArgs : EventArgs
    {
        private TimeSpan startTime;
        private TimeSpan endTime;
        private RecurrenceRule entry;
        private bool enabled;

        internal ScheduleChangedEventArgs(TimeSpan start, TimeSpan end, RecurrenceRule rule, bool isEnabled)
        {
            SetStartTime(start);
            SetEndTime(end);
            SetEntry(rule);
            SetEnabled(isEnabled);
        }
        internal TimeSpan GetStartTime() => startTime;
        internal void SetStartTime(TimeSpan value) =>
           startTime = value;
        internal TimeSpan GetEndTime() => endTime;
        internal void SetEndTime(TimeSpan value) =>
           endTime = value;

        internal RecurrenceRule GetEntry() => entry;
        internal void SetEntry(RecurrenceRule value) =>
            entry = value;

        internal bool GetEnabled() => enabled;
        internal void SetEnabled(bool value) =>
            enabled = value;
    }
}
