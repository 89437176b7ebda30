using System;
using System.Collections.Generic;

namespace App.Configuration
{
    /// <summary>
    /// Base of the records kept in lists (power plans, sleep and stay-awake schedules): it gives
    /// each record an id that survives its text form, and hashes a whole list.
    /// </summary>
    class CollectionHelper
    {
        private const string IdKey = "Id";

        internal Guid ScheduleId = Guid.NewGuid();

        internal CollectionHelper()
        {
        }

        /// <summary>
        /// Reads the id from the ';' parts; without an id part the record keeps a new one.
        /// </summary>
        internal CollectionHelper(string serialized)
        {
            foreach (string part in serialized.Split(';'))
            {
                string key;
                string value;
                if (TextCodec.SplitPart(part, out key, out value) && key == IdKey)
                    ScheduleId = new Guid(value);
            }
        }

        /// <summary>
        /// The id is written in both forms, so copies made through the text keep it.
        /// </summary>
        internal virtual string Serialize(bool full)
        {
            return ";" + IdKey + "=" + ScheduleId;
        }

        /// <summary>
        /// Order counts: the same records in another order give another hash.
        /// </summary>
        internal static int ComputeHash<T>(List<T> items) where T : CollectionHelper
        {
            int hash = 17;
            foreach (T item in items)
                hash = unchecked(hash * 31 + item.Serialize(false).GetHashCode());

            return hash;
        }
    }
}
