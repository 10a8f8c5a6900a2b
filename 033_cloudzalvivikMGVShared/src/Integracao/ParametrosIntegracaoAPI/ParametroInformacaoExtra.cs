/*
 * Carries a list of InformacaoExtraTO records in two shapes. ParametroInformacaoExtra builds on
 * baseImportacao and names the list informacaoExtra. ParametroInformacaoExtraV3 builds on
 * ParametrosEntradaBaseImpV3 and names it lista. Both lists are null until assigned.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroInformacaoExtra : baseImportacao
    {
        private List<InformacaoExtraTO> _informacaoExtra;
        public ParametroInformacaoExtra()
        {

        }

        public List<InformacaoExtraTO> informacaoExtra { get => _informacaoExtra; set => _informacaoExtra = value; }
    }
    public class ParametroInformacaoExtraV3 : ParametrosEntradaBaseImpV3
    {
        private List<InformacaoExtraTO> _lista;
        public ParametroInformacaoExtraV3()
        {

        }

        public List<InformacaoExtraTO> lista { get => _lista; set => _lista = value; }
    }
}
