using System;
using System.Collections.Generic;
using Newtonsoft.Json;


namespace cloud.zalvivik.comuns.portable.Static
{
    /// <summary>
    /// Classe de métodos compartilhados utilizada pelo Pacote Zalvivik Informa e outros projetos baseados no Pacote Zalvivik Informa
    /// </summary>
    public static partial class MetodosShared
    {
        /// <summary>
        /// Retorna a lista de dias entre duas datas. Trata apenas datas apartir da data de Início até a data Final
        /// </summary>
        /// <param name="dataInicio"></param>
        /// <param name="dataFim"></param>
        /// <returns></returns>
        public static IEnumerable<DateTime> RetornarNumeroDiasEntreDatas(DateTime dataInicio, DateTime dataFim)
        {
            // Both ends are inclusive and the time of day is kept. For example, 1st 08:00 to 3rd
            // 08:00 yields three values. If dataFim is before dataInicio, nothing is returned. The
            // sequence is lazy, so AddDays throws only when enumeration goes past
            // DateTime.MaxValue.
            for (var i = dataInicio; i <= dataFim; i = i.AddDays(1))
            {
                // Deferred execution: the dates are recomputed each time the sequence is
                // enumerated.
                yield return i;
            }
        }

    }
}
