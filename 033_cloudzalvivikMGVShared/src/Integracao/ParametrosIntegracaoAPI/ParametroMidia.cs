/*
 * Carries a single MidiaTO on top of baseImportacao, whereas ParametroMidiaV3 carries a list.
 * midia is null until assigned.
 */
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroMidia : baseImportacao
    {
        private MidiaTO _midia;
        public ParametroMidia()
        {

        }

        public MidiaTO midia { get => _midia; set => _midia = value; }
    }
}
