/*
 * Holds the payload of a plan change event: one power plan and the kind of change. The constructor
 * stores both through the setters, and the getters return them as given, null included.
 */
using System;
using Data;

namespace App.Configuration
{
    internal class PolicyChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Loaded marks a plan that was just selected in the panel; the other three mark changes to
        /// the plan list or to one plan.
        /// </summary>
        internal enum PolicyChangeKind
        {
            Loaded,
            Added,
            Removed,
            Modified
        }

        private PowerPlan policy;
        private PolicyChangeKind changeKind;

        internal PolicyChangedEventArgs(PowerPlan policy, PolicyChangeKind changeKind)
        {
            SetPolicy(policy);
            SetChangeKind(changeKind);
        }

        internal PowerPlan GetPolicy()
        {
            return policy;
        }

        internal void SetPolicy(PowerPlan value)
        {
            policy = value;
        }

        internal PolicyChangeKind GetChangeKind()
        {
            return changeKind;
        }

        internal void SetChangeKind(PolicyChangeKind value)
        {
            changeKind = value;
        }
    }
}
