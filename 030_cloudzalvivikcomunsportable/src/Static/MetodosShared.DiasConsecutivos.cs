/*
 * Lazily yields dates from a start to an end date, one day apart, with both ends included.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.Static {

    public static partial class MetodosShared {
        #region Dias consecutivos

        public static IEnumerable<DateTime> DiasConsecutivos(DateTime desde, DateTime hasta) {
            // The time of day from desde carries through to every date; a desde later than hasta
            // yields nothing.
            for (var dia = desde; dia <= hasta; dia = dia.AddDays(1)) {
                yield return dia;
            }
        }

        #endregion Dias consecutivos
    }
}
