/*
 * Adds no fields of its own; every value comes from ParametrosEntradaBaseComLojaENumeroImp.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroConcluiImportacao : ParametrosEntradaBaseComLojaENumeroImp
    {
        public ParametroConcluiImportacao()
        {

        }
    }
}
