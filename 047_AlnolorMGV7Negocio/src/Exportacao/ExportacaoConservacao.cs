namespace Alnolor.MGV7.Negocio.Exportacao {
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Métodos necessários para exportar o arquivo de Conservacao
    /// </summary>
    internal class ExportacaoConservacao : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de Conservacao
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutConservacao</param>
        public ExportacaoConservacao(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio) : base(exportarArquivoTO, layout, unidadeNegocio) {
            // Each exporter shows its own progress message and sends failures to a log file of its
            // own, separated by business unit.
            BarraProgresso.ExibeProgresso("64501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoConservacao.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

    }
}
