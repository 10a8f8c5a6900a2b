/*
 * V3 start-import request carrying only the inherited credentials and store.
 */
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametrosIniciaImportacaoV3 : ParametrosEntradaBaseComLoja
    {
        public ParametrosIniciaImportacaoV3() 
        {
        }        
    }
}
