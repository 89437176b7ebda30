using System.Collections.Concurrent;

namespace App.Configuration
{
    /// <summary>
    /// What the agent said each policy key is (a program, a device, a power request, the global
    /// policy or a named policy), remembered as the keys arrive.
    /// </summary>
    internal static class PolicyKeys
    {
        internal const char Program = 'P';
        internal const char Device = 'D';
        internal const char PowerRequest = 'R';
        internal const char Global = 'G';
        internal const char Named = 'N';

        private static readonly ConcurrentDictionary<string, char> kinds = new ConcurrentDictionary<string, char>();

        internal static void Register(string key, char kind)
        {
            kinds[key] = kind;
        }

        internal static char GetKind(string key)
        {
            char kind;
            return key != null && kinds.TryGetValue(key, out kind) ? kind : Named;
        }

        internal static bool IsProgramPolicy(string key)
        {
            return GetKind(key) == Program;
        }

        // The agent names devices by their display names.
        internal static string GetDisplayName(string key)
        {
            return key;
        }
    }
}
