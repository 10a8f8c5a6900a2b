/*
 * Carries a single ConfiguracaoAplicacaoTO, not a list, on top of ParametrosEntradaBaseImpV3.
 * itemUnico is null until assigned.
 */
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConfiguracaoMGV : ParametrosEntradaBaseImpV3
    {
        ConfiguracaoAplicacaoTO _itemUnico;
        public ParametroConfiguracaoMGV()
        {

        }

        public ConfiguracaoAplicacaoTO itemUnico { get => _itemUnico; set => _itemUnico = value; }
    }
}
