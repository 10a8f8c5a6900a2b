/*
 * Carries a list of InformacaoNutricionalTO records in two shapes. ParametroInformacaoNutricional
 * builds on baseImportacao with an informacoesNutricionais list. ParametroInformacaoNutricionalV3
 * builds on ParametrosEntradaBaseImpV3 with a lista list. Both are null until assigned.
 */
using System.Collections.Generic;

using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;
using InformacaoNutricionalTO = cloud.zalvivik.MGV.Shared.TO.Integracao.InformacaoNutricionalTO;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroInformacaoNutricional : baseImportacao
    {
        private List<InformacaoNutricionalTO> _informacoesNutricionais;
        public ParametroInformacaoNutricional()
        {

        }

        public List<InformacaoNutricionalTO> informacoesNutricionais { get => _informacoesNutricionais; set => _informacoesNutricionais = value; }
    }
    public class ParametroInformacaoNutricionalV3 : ParametrosEntradaBaseImpV3
    {
        private List<InformacaoNutricionalTO> _lista;
        public ParametroInformacaoNutricionalV3()
        {

        }

        public List<InformacaoNutricionalTO> lista { get => _lista; set => _lista = value; }
    }
}
