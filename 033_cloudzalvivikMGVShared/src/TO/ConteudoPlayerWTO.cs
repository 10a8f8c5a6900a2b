/*
 * Describes a schedule using only strings. Start and end dates and times are kept as separate
 * strings, and PossuiDataTermino is a string rather than a bool.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConteudoPlayerWTO
    {
        public string Grade { get; set; }
        public string DataInicio { get; set; }
        public string HoraInicio { get; set; }
        public string PossuiDataTermino { get; set; }
        public string DataTermino { get; set; }
        public string HoraTermino { get; set; }
        /// <summary>
        /// Weekdays as strings. The list is null until assigned.
        /// </summary>
        public List<string> DiasDaSemana { get; set; }
    }
}
