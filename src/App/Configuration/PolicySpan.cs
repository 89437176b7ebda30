using System;

namespace App.Configuration
{
    /// <summary>
    /// A time span during which one policy kept the client awake. End may lie past the data.
    /// </summary>
    internal class PolicySpan
    {
        internal readonly DateTime Start;
        internal readonly DateTime End;

        internal PolicySpan(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }
    }
}
