/*
 * Packs a batch of extra-information items as a full list, a changed list and removed ids, plus a
 * communication option and a line limit; none of the lists is created here.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InformacaoExtraContainerTO
    {
        public List<InformacaoExtraTO> ListaCompleta { get; set; }
        public List<InformacaoExtraTO> ListaAlterados { get; set; }
        public List<int> ListaExcluidos { get; set; }
        public int OpcaoComunicacaoDefinica { get; set; }
        public int LimiteLinhasIE { get; set; }
    }
}
