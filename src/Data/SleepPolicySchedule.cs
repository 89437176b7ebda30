/*
 * Describes one sleep window: a span from StartTime to EndTime on days its RecurrenceRule allows,
 * tied to a PowerPlan, optionally waking at the end. It is built directly or parsed from a
 * ';'-separated key/value string, where the plan is looked up by name among the plans given, and
 * the default plan is used, with the missing name kept, when none matches. Serialize writes the
 * plan by name only. IsInSleepWindow and NextWakeTime answer time questions from these fields and
 * the recurrence rule.
 */
using System;
using System.Collections.Generic;

using WinSleepMonitor;
using Localization;
using App.Configuration;

namespace Data {
    class SleepPolicySchedule : CollectionHelper {
        // index for the sleep policy
        private const string EnabledKey = "Enabled";
        private const string SleepPolicyNameKey = "SleepPolicyName";
        private const string StartTimeKey = "StartTime";
        private const string EndTimeKey = "EndTime";
        private const string WakeAtEndKey = "WakeAtEnd";
        private const string FrequencyKey = "Frequency";

        internal TimeSpan StartTime;        // start time of day
        internal TimeSpan EndTime;        // end time of day
        internal bool WakeAtEnd;            // wake at end 
        internal bool IsEnabled;             // is Enabled
        /// <summary>
        /// Stays empty unless parsing named a plan that is not in the list; only the constructor
        /// can set it.
        /// </summary>
        private readonly string missingPolicyName = string.Empty;     // power policy name is incorrect 
        internal RecurrenceRule RecurrenceRule = new DailyRecurrence();         // schedule for sleep

        internal PowerPlan SleepPolicy;                // power state to set

        // create an default sleep policy
        internal SleepPolicySchedule(TimeSpan start, 
            TimeSpan end, 
            PowerPlan policy) {
            StartTime = start;
            EndTime = end;
            SleepPolicy = policy;
        }

        // does the underlying policy exist
        internal string MissingPolicyName()
        {
            return missingPolicyName;
        }

        // convert a serialized string into a sleep policy
        internal SleepPolicySchedule(string serialized, List<PowerPlan> plans, PowerPlan defaultPlan) :
            base(serialized) {

            // Parts SplitPart rejects and unknown keys are skipped; a bool.Parse failure or the
            // ApplicationException RecurrenceRule.Parse throws for an unrecognized rule aborts the
            // constructor. Without a plan key SleepPolicy stays null.
            string[] parts = serialized.Split(';');

            foreach (string part in parts) {
                string key;
                string value;
                if (TextCodec.SplitPart(part, out key, out value)) {
                    if (key == StringTable.cln()) {
                        IsEnabled = bool.Parse(value);
                    }
                    else if (key == StringTable.edk()) {
                        string policyName = value;

                        // Names are compared with ==, an exact case-sensitive match, and the first
                        // matching plan wins.
                        bool found = false;
                        foreach (PowerPlan plan in plans)
                            if (plan.Name() == policyName)                            {
                                SleepPolicy = plan;
                                found = true;
                                break;

                            } 
                        if (found == false) {
                            missingPolicyName = policyName;
                            SleepPolicy = defaultPlan;
                        }
                    }
                    else if (key == StringTable.edv()) {
                        StartTime = TextCodec.ParseTimeSpan(value);
                     }
                    else if (key == StringTable.edw()) {
                        EndTime = TextCodec.ParseTimeSpan(value);
                    }
                    else if (key == StringTable.edx()) {
                        WakeAtEnd = bool.Parse(value);
                    }
                    else if (key == StringTable.edn()) {
                        RecurrenceRule = RecurrenceRule.Parse(value);
                    }
                }
            }
        }

        // serialize this policy to a string
        internal string Serialize()
        {
            return Serialize(false);
        }

        internal override string Serialize(bool full) {
            return base.Serialize(full) +
                StringTable.edp() + IsEnabled.ToString() +
                StringTable.edy() + SleepPolicy.Name() +
                StringTable.edz() + TextCodec.FormatTimeSpan(StartTime) +
                StringTable.eea() + TextCodec.FormatTimeSpan(EndTime) +
                StringTable.eeb() + WakeAtEnd.ToString() +
                StringTable.edr() + RecurrenceRule.Serialize();
        }

        /// <summary>
        /// MaxValue when WakeAtEnd is off. Otherwise RecurrenceRule.NextTime picks the day: with a
        /// daily rule and EndTime 06:00, from 05:00 gives 06:00 that day, while from 23:00 gives
        /// 06:00 the next day.
        /// </summary>
        internal DateTime NextWakeTime(DateTime from) {
            // get the wake of the end
            DateTime wake = DateTime.MaxValue;
            if (WakeAtEnd)
                wake = RecurrenceRule.NextTime(from, EndTime);

            return wake;
        }

        /// <summary>
        /// Comparisons are strict, so exactly StartTime or EndTime is outside the window, and equal
        /// times give no window at all. For 22:00 to 06:00, 02:00 counts when the rule allows the
        /// previous day, since the night began then, and 23:00 counts when it allows the same day;
        /// for 13:00 to 15:00, 14:00 counts only on an allowed day. A disabled schedule is never in
        /// its window.
        /// </summary>
        internal bool IsInSleepWindow(DateTime time)        {
            TimeSpan timeOfDay = time.TimeOfDay;
            //1st case:  start < e < end and sleep at that termIme per policy
            var withinDay = StartTime < timeOfDay && timeOfDay < EndTime && RecurrenceRule.Occurs(time);

            //2nd case:  was sleep since midnight and sleeping per policy
            var overMidnight = StartTime > EndTime && ((timeOfDay < EndTime && RecurrenceRule.Occurs(time.AddDays(-1))) || (StartTime < timeOfDay && RecurrenceRule.Occurs(time)));

            return IsEnabled && (withinDay || overMidnight);
        }
    }
}
