using System;

namespace App.Configuration
{
    /// <summary>
    /// An entry stamped with the time it happened, in the client's time.
    /// </summary>
    internal class TimedEntry
    {
        private readonly DateTime time;

        internal TimedEntry(DateTime time)
        {
            this.time = time;
        }

        internal DateTime Time()
        {
            return time;
        }
    }
}
