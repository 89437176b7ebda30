using System;
using Data;

namespace App.Configuration
{
    /// <summary>
    /// The program a stay-awake schedule runs when it wakes the machine. Its text form is the two
    /// flags, the program and the arguments joined by ','; program and arguments are escaped, so
    /// the text holds neither ',' nor ';' of their own.
    /// </summary>
    class ScheduleTask
    {
        private const char Separator = ',';

        internal bool Enabled;
        internal bool Repeat;
        internal string Program = string.Empty;
        internal string Arguments = string.Empty;

        /// <summary>
        /// The schedule that holds this task; StayAwakeSchedule.Task sets it.
        /// </summary>
        internal StayAwakeSchedule Schedule;

        internal ScheduleTask()
        {
        }

        internal ScheduleTask(string serialized)
        {
            string[] values = serialized.Split(Separator);
            Enabled = bool.Parse(values[0]);
            Repeat = bool.Parse(values[1]);
            Program = Uri.UnescapeDataString(values[2]);
            Arguments = Uri.UnescapeDataString(values[3]);
        }

        internal string Serialize()
        {
            return Enabled.ToString() + Separator + Repeat + Separator +
                Uri.EscapeDataString(Program) + Separator + Uri.EscapeDataString(Arguments);
        }

        /// <summary>
        /// The next wake of the schedule in the client's time. It is empty when the task or its
        /// schedule is disabled or the schedule never occurs again.
        /// </summary>
        internal string GetNextRunText(MonitorSession session)
        {
            if (!Enabled || !Schedule.IsEnabled)
                return string.Empty;

            DateTime next = Schedule.NextWakeTime(session.ToSessionTime(DateTime.Now));
            return next == DateTime.MaxValue ? string.Empty : next.ToString("g");
        }
    }
}
