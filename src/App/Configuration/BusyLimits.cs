using System;
using System.Globalization;

namespace App.Configuration
{
    /// <summary>
    /// The limits of a power plan that decide whether the machine is in use: three load levels and
    /// two idle times. Its text form is the five values joined by ','.
    /// </summary>
    class BusyLimits
    {
        private const char Separator = ',';

        internal float ac_standby;
        internal float ac_processor;
        internal float ac_screen;
        internal TimeSpan unAttendedTimeOut;
        internal TimeSpan sessionIdleTimeOut;

        internal BusyLimits(float ac_standby, float ac_processor, float ac_screen, TimeSpan unAttendedTimeOut, TimeSpan sessionIdleTimeOut)
        {
            this.ac_standby = ac_standby;
            this.ac_processor = ac_processor;
            this.ac_screen = ac_screen;
            this.unAttendedTimeOut = unAttendedTimeOut;
            this.sessionIdleTimeOut = sessionIdleTimeOut;
        }

        /// <summary>
        /// Reads the text written by Serialize(); a missing or bad value throws.
        /// </summary>
        internal BusyLimits(string serialized)
        {
            string[] values = serialized.Split(Separator);
            ac_standby = float.Parse(values[0], CultureInfo.InvariantCulture);
            ac_processor = float.Parse(values[1], CultureInfo.InvariantCulture);
            ac_screen = float.Parse(values[2], CultureInfo.InvariantCulture);
            unAttendedTimeOut = TextCodec.ParseTimeSpan(values[3]);
            sessionIdleTimeOut = TextCodec.ParseTimeSpan(values[4]);
        }

        internal string Serialize()
        {
            return ac_standby.ToString("R", CultureInfo.InvariantCulture) + Separator +
                ac_processor.ToString("R", CultureInfo.InvariantCulture) + Separator +
                ac_screen.ToString("R", CultureInfo.InvariantCulture) + Separator +
                TextCodec.FormatTimeSpan(unAttendedTimeOut) + Separator +
                TextCodec.FormatTimeSpan(sessionIdleTimeOut);
        }
    }
}
