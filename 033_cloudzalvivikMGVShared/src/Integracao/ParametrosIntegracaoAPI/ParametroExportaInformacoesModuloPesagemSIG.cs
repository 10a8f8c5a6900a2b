/*
 * Builds on ParametrosEntradaBaseComLoja and adds the GerenciadorId and ModuloId integer pair.
 * Unlike ParametroExportaHistoricoPesagemSIG, it has no date range.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroExportaInformacoesModuloPesagemSIG : ParametrosEntradaBaseComLoja
    {
        int _GerenciadorId;
        int _ModuloId;
        public ParametroExportaInformacoesModuloPesagemSIG() : base()
        {

        }


        /// <summary>
        /// Both ids read 0 when never set.
        /// </summary>
        public int GerenciadorId { get => _GerenciadorId; set => _GerenciadorId = value; }


        public int ModuloId { get => _ModuloId; set => _ModuloId = value; }
    }
}
