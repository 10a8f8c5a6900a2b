/*
 * Groups a full list, a changed list and deleted ids as ints, plus two integer settings. The lists
 * start null, and nothing keeps them consistent with each other.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConservacaoContainerTO
    {
        public List<ConservacaoTO> ListaCompleta { get; set; }
        public List<ConservacaoTO> ListaAlterados { get; set; }
        public List<int> ListaExcluidos { get; set; }
        public int OpcaoComunicacaoDefinica { get; set; }
        public int LimiteLinhas { get; set; }
    }
}
