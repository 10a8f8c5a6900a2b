using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Classe de objeto para persistência da execução do Burn-In
    /// </summary>
    public class PersistirTesteBurnInTO
    {
        /// <summary>
        /// ID do Burn-In
        /// </summary>
        public int IdTesteBurnIn;

        /// <summary>
        /// Status atual do Burn-In
        /// </summary>
        public int? Status;

        /// <summary>
        /// Informações referentes as células participantes do teste
        /// </summary>
        public ICollection<InfoCelulaBurnInTO> CelulasBurnIn;
    }
}
