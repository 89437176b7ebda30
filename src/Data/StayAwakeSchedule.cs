/*
 * Stores a stay-awake schedule and converts it to and from a ';'-separated key/value string, with
 * CollectionHelper handling the shared part through the base constructor and Serialize(full). The
 * Task property links each assigned task back to this schedule, and both constructors assign a
 * task first so one is present even when no task key is parsed. NextWakeTime hands WakeTime to the
 * recurrence rule.
 */
using System;
using WinSleepMonitor;
using Localization;
using App.Configuration;

namespace Data {
    /// <summary>
    /// One stay-awake schedule: from WakeTime on days the recurrence rule allows, the machine is
    /// kept awake for StayAwakeDuration, and Task is the job tied to it.
    /// </summary>
    class StayAwakeSchedule : CollectionHelper {
        // index for the wake policy
        private const string EnabledKey = "Enabled";
        private const string WakeTimeKey = "WakeTime";
        private const string FrequencyKey = "Frequency";
        private const string TaskKey = "Task";
        private const string StayAwakeKey = "StayAwake";
        private const string LastStayAwakeKey = "LastStayAwake";
        private const string UtcKey = "UTC";

        internal bool IsEnabled = false;                               // is enabled
        internal TimeSpan WakeTime;                                // time to wake
        internal TimeSpan StayAwakeDuration = new TimeSpan(0, 0, 0);   // amount of time to stay awake for
        internal DateTime LastStayAwake = DateTime.MinValue;       // last time stay awake activiated
        private ScheduleTask task;
        /// <summary>
        /// The setter sets the task's Schedule to this object, so value must not be null.
        /// </summary>
        internal ScheduleTask Task { get { return task; } set { task = value; task.Schedule = this; } }               // task to run
        internal RecurrenceRule RecurrenceRule = new DailyRecurrence();                 // schedule when to wake
        internal StayAwakeSchedule(TimeSpan wakeTime) {
            Task = new ScheduleTask();
            WakeTime = wakeTime;
        }
        internal StayAwakeSchedule(string serialized) :
            base(serialized) {
            // A task key later in the string replaces this default task, linked back the same way.
            Task = new ScheduleTask();
            // parse important info from serialized string
            string[] parts = serialized.Split(';');
            foreach (string part in parts) {
                string key;
                string value;
                if (TextCodec.SplitPart(part, out key, out value)) {
                    if (key == StringTable.cln())
                        IsEnabled = bool.Parse(value);
                    else if (key == StringTable.edm())
                        WakeTime = TextCodec.ParseTimeSpan(value);
                    else if (key == StringTable.edn())
                        RecurrenceRule = RecurrenceRule.Parse(value);

                    else if (key == StringTable.dwd())
                        Task = new ScheduleTask(value);

                    else if (key == StringTable.cpn())
                        StayAwakeDuration = TextCodec.ParseTimeSpan(value);

                    else if (key == StringTable.edo()) {
                        // Any failure reading the last stay-awake time, including one from
                        // RequireText, leaves it at MinValue instead of aborting the constructor.
                        try {
                            LastStayAwake = TextCodec.ParseDateTime(TextCodec.RequireText(value, StringTable.cqx()));

                        } catch (Exception)                        {
                            LastStayAwake = DateTime.MinValue;

                        } 
                    }
                }
            }
        }
        internal string Serialize() { return Serialize(false); }
        /// <summary>
        /// Fields follow the base output in a fixed order, and LastStayAwake is written even when
        /// it is still MinValue.
        /// </summary>
        internal override string Serialize(bool full) {
            return base.Serialize(full) +
                StringTable.edp() + IsEnabled.ToString() +
                StringTable.edq() + TextCodec.FormatTimeSpan(WakeTime) +
                StringTable.edr() + RecurrenceRule.Serialize() +
                StringTable.eds() + Task.Serialize() +
                StringTable.edt() + TextCodec.FormatTimeSpan(StayAwakeDuration) +
                StringTable.edu() + TextCodec.FormatDateTime(LastStayAwake);
        }

        /// <summary>
        /// With a daily rule and WakeTime 07:00, from 06:30 gives 07:00 that day, while from 07:00
        /// exactly gives 07:00 the next day because NextTime compares strictly; a rule with no
        /// matching day gives MaxValue.
        /// </summary>
        internal DateTime NextWakeTime(DateTime from) {
            return RecurrenceRule.NextTime(from, WakeTime);

        }
    }
}
