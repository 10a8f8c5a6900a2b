/*
 * Store-scoped health request that holds only the inherited credentials and store.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroSaudeBalancasCloud : ParametrosEntradaBaseComLoja
    {
        public ParametroSaudeBalancasCloud()
        {
        }
    }
}
