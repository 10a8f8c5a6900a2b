/*
 * Uses the same shape as the extra-information container, a full list, a changed list and removed
 * ids, here for nutrition items, with a communication option but no line limit.
 */
using cloud.zalvivik.comuns.Enums;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InformacaoNutricionalContainerTO
    {
        public List<InformacaoNutricionalTO> ListaCompleta { get; set; }
        public List<InformacaoNutricionalTO> ListaAlterados { get; set; }
        public List<int> ListaExcluidos { get; set; }
        public int OpcaoComunicacaoDefinica { get; set; }
    }
}
