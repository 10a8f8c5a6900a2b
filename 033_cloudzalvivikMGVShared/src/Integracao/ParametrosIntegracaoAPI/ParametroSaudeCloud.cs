/*
 * Health request with only assinatura and palavraChave, and no store.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroSaudeCloud : ParametrosEntradaBase
    {
        public ParametroSaudeCloud()
        {
        }
    }
}
