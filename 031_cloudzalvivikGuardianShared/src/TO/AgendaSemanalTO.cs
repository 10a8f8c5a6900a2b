/*
 * Weekly agenda contract: the inherited Mes and Ano plus DiasSemanaTO entries.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.TO
{
    public class AgendaSemanalTO : AgendaLayoutTO
    {
        [System.Runtime.Serialization.DataMember()]
        public List<DiasSemanaTO> DiasSemana = new List<DiasSemanaTO>();
    }
}
