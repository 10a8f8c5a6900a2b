using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Static
{
	public static class MetodosShared
	{
		/// <summary>
		/// Lazy iterator yielding from through thru inclusive, keeping the time of day of from;
		/// returns nothing if from &gt; thru.
		/// </summary>
		public static IEnumerable<DateTime> EachDay(DateTime from, DateTime thru)
		{
			for (DateTime day = from; day <= thru; day = day.AddDays(1))
			{
				yield return day;
			}
		}
	}
}
