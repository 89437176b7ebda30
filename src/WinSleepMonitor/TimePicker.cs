using System;
using System.Windows.Forms;

namespace WinSleepMonitor
{
    /// <summary>
    /// Time-of-day picker (a DateTimePicker shown with up/down buttons) that reads and writes a
    /// TimeSpan kept within MinValue..MaxValue.
    /// </summary>
    internal class TimePicker : DateTimePicker
    {
        public TimePicker()
        {
            MinValue = TimeSpan.Zero;
            MaxValue = new TimeSpan(23, 59, 59);
        }

        internal TimeSpan MinValue { get; set; }

        internal TimeSpan MaxValue { get; set; }

        internal void SetTime(TimeSpan time)
        {
            Value = Value.Date.Add(Clamp(time));
        }

        internal TimeSpan GetTime()
        {
            return Clamp(Value.TimeOfDay);
        }

        private TimeSpan Clamp(TimeSpan time)
        {
            if (time < MinValue)
            {
                return MinValue;
            }
            return time > MaxValue ? MaxValue : time;
        }
    }
}
