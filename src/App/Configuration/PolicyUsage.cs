using System;
using System.Collections.Generic;

namespace App.Configuration
{
    /// <summary>
    /// A time span with the policy keys that were active during all of it.
    /// </summary>
    internal class PolicyUsage : PolicySpan
    {
        internal readonly List<string> Policies;

        internal PolicyUsage(DateTime start, DateTime end, List<string> policies)
            : base(start, end)
        {
            Policies = policies;
        }
    }
}
