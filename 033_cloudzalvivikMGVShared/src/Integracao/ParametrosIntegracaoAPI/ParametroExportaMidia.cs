/*
 * Builds on ParametrosEntradaBaseComLoja and adds one integer code.
 */
using cloud.zalvivik.MGV.Shared.TO;
using cloud.zalvivik.MGV.Shared.TO.Integracao;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroExportaMidia : ParametrosEntradaBaseComLoja
    {
        private int _codigo;
        public ParametroExportaMidia()
        {
        }

        /// <summary>
        /// The public name is Codigo while the field is _codigo; it reads 0 when unset.
        /// </summary>
        public int Codigo { get => _codigo; set => _codigo = value; }
    }
}
