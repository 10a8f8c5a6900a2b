using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Static
{
    public static partial class MetodosShared
    {
            /// <summary>
            /// Extrai cada dia no intervalo sem afetar o primeiro
            /// </summary>
            public static IEnumerable<DateTime> RetornaDatasNoIntervalo(this DateTime dataInicial, DateTime dataFim)
            {
                // Deferred: runs only when enumerated. Time of day is kept, so a 10:00 start stops
                // at the last 10:00 not after dataFim.
                for (DateTime data = dataInicial; data <= dataFim; data = data.AddDays(1))
                {
                    yield return data;
                }
            }
        }
}
