using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Static {
    // Uma classe statica de métodos compartilhados por muitas referências do framework
    public static partial class MetodosShared {

        /// <summary>
        /// Return every day from <paramref name="startInclusive"/> up to and including <paramref name="endInclusive"/>.
        /// </summary>
        /// <param name="startInclusive">The first date of the range.</param>
        /// <param name="endInclusive">The last date of the range.</param>
        /// <returns>A sequence of dates, one day apart, starting at <paramref name="startInclusive"/>.</returns>

        public static IEnumerable<DateTime> Range(DateTime startInclusive, DateTime endInclusive) {
            // Empty when start is after end. The time of day in start is kept, so end is passed
            // only by a later time. AddDays throws if the next day would pass DateTime.MaxValue.
            for (DateTime ck = startInclusive; ck <= endInclusive; ck = ck.AddDays(1)) {
                yield return ck;
            }

            // The iterator is lazy, so nothing runs until the caller enumerates.
            yield break;
        }
    }
}
