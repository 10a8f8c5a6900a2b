using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Static
{
    public static class MetodosShared
    {
        /// <summary>
        /// Yields each date from from to thru inclusive, with times dropped. Example: 1st at 18:00
        /// to 3rd at 06:00 yields the 1st, 2nd and 3rd. When from is after thru, it yields nothing.
        /// </summary>
        public static IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
        {
            for (var day = from.Date; day.Date <= thru.Date; day = day.AddDays(1))
            {
                yield return day;
            }
        }
    }
}
