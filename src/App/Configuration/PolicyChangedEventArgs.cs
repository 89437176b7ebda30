using System;
using Data;

namespace App.Configuration
{
    /// <summary>
    /// Carries the policy that changed and the kind of change, for PolicyChanged handlers.
    /// </summary>
    internal class PolicyChangedEventArgs : EventArgs
    {
        internal enum PolicyChangeKind
        {
            Loaded,
            Added,
            Removed,
            Modified
        }

        /// <summary>
        /// This is the same policy object the panel edits, not a snapshot, so a handler sees later
        /// edits as well.
        /// </summary>
        private PowerPlan _SPDM;
        private PolicyChangeKind _PCV;

        internal PolicyChangedEventArgs(PowerPlan _sldm, PolicyChangeKind pcv)
        {
            SetPolicy(_sldm);
            SetChangeKind(pcv);
        }

        internal PowerPlan GetPolicy()
        {
            return _SPDM;
        }

        internal void SetPolicy(PowerPlan spdm)
        {
            _SPDM = spdm;
        }

        internal PolicyChangeKind GetChangeKind()
        {
            return _PCV;
        }

        internal void SetChangeKind(PolicyChangeKind pcv)
        {
            _PCV = pcv;
        }
    }
}
