using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Extension
{
    public static partial class EnumExtension
    {
        /// <summary>
        /// Lazy iterator: nothing runs, not even the IsFlags check, until enumeration starts.
        /// </summary>
        public static IEnumerable<Enum> GetFlags(this Type t)
        {
            // Non-flags types yield an empty sequence rather than throwing.
            if (!t.IsFlags()) yield break;
            foreach (Enum item in Enum.GetValues(t)) yield return item;
        }
    }
}
