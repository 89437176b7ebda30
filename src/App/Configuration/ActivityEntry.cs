using System;
using WinSleepMonitor;

namespace App.Configuration
{
    /// <summary>
    /// One line of the client's power-state journal: the state it entered, when, and the agent's
    /// detail text.
    /// </summary>
    internal class ActivityEntry : TimedEntry
    {
        private readonly MachinePowerState state;
        internal readonly string Text;

        internal ActivityEntry(DateTime time, MachinePowerState state, string text)
            : base(time)
        {
            this.state = state;
            Text = text;
        }

        internal MachinePowerState GetPowerState()
        {
            return state;
        }
    }
}
