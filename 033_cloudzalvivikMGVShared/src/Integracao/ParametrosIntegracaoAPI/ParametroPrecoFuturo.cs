/*
 * Carries a list of PrecoFuturoTO records on top of the fields inherited from baseImportacao.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroPrecoFuturo : baseImportacao
    {
        

        /// <summary>
        /// The list is null until assigned, because nothing here creates it.
        /// </summary>
        private System.Collections.Generic.List<cloud.zalvivik.MGV.Shared.TO.PrecoFuturoTO> precosFuturos1;
        public List<PrecoFuturoTO> precosFuturos { get => precosFuturos1; set => precosFuturos1 = value; }
    }
}
