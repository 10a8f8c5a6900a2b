/*
 * Lazily yields UTC date-times one day apart, starting at the current moment, so each value keeps
 * the current time of day.
 */
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace cloud.zalvivik.comuns.portable.Static
{
    public static partial class MetodosShared
    {
        public static IEnumerable<DateTime> ObterDiasAPartirHoje(int qtdDias)
        {
            DateTime hoje = DateTime.UtcNow;
            DateTime fim = hoje.AddDays(qtdDias);
            // The end bound is inclusive: qtdDias of 3 yields four values, zero yields one, and a
            // negative count yields none.
            while (hoje <= fim)
            {
                yield return hoje;
                hoje = hoje.AddDays(1);
            }
        }
    }
}
