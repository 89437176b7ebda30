/*
 * Exposes a fixed UTC build time made from a tick count, plus a stamping text read from
 * StringTable.
 */
using Localization;

namespace WinSleepMonitor
{
    public static class Timestamp
    {
        public static System.DateTime BuildAt => new System.DateTime(638207704857544042, System.DateTimeKind.Utc);

        public static string TimeStampedBy => StringTable.eag();
    }
}
