using System;

namespace App.Configuration
{
    /// <summary>
    /// What a PowerMonitor learned from its agent: the kind of change, the status values that the
    /// monitor grid shows, and for fresh data which parts of it are new.
    /// </summary>
    internal class MonitorEventArgs : EventArgs
    {
        internal enum ChangeKind
        {
            Unchanged,
            Idle,
            Busy,
            StayAwake,
            SchedulesChanged
        }

        private readonly ChangeKind kind;
        private readonly TimeSpan timeInState;
        private readonly object policy;
        private readonly int count;
        private readonly bool configChanged;
        private readonly bool dailyListChanged;
        private readonly bool firstLoadComplete;
        private readonly bool operationContinues;

        /// <summary>
        /// A status: how long the client has been in its state, the policy keeping it awake (or
        /// null), and for Busy the idle minutes, for StayAwake the number of reasons.
        /// </summary>
        internal MonitorEventArgs(ChangeKind kind, TimeSpan timeInState, object policy, int count)
        {
            this.kind = kind;
            this.timeInState = timeInState;
            this.policy = policy;
            this.count = count;
        }

        /// <summary>
        /// Fresh data, carrying the last status values so that a grid row keeps showing them.
        /// </summary>
        internal MonitorEventArgs(MonitorEventArgs status, bool configChanged, bool dailyListChanged, bool firstLoadComplete, bool operationContinues)
            : this(ChangeKind.SchedulesChanged, status.timeInState, status.policy, status.count)
        {
            this.configChanged = configChanged;
            this.dailyListChanged = dailyListChanged;
            this.firstLoadComplete = firstLoadComplete;
            this.operationContinues = operationContinues;
        }

        internal ChangeKind GetChangeKind()
        {
            return kind;
        }

        // The agent's schedule lists have a new time stamp.
        internal bool IsConfigChanged()
        {
            return configChanged;
        }

        // The agent's journal or policy spans have new entries.
        internal bool IsDailyListChanged()
        {
            return dailyListChanged;
        }

        // The first answer from the agent since the monitor started polling.
        internal bool IsFirstLoadComplete()
        {
            return firstLoadComplete;
        }

        // The session already holds the fresh schedule lists; open editors reload from it.
        internal bool OperationContinues()
        {
            return operationContinues;
        }

        internal TimeSpan GetTimeInState()
        {
            return timeInState;
        }

        internal object GetPolicy()
        {
            return policy;
        }

        internal int GetCount()
        {
            return count;
        }
    }
}
