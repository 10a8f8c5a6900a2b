namespace Alnolor.MGV7.Negocio.Exportacao {
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Métodos necessários para exportar o arquivo de Fornecedor
    /// </summary>
    internal class ExportacaoFornecedor : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de Fornecedor
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutFornecedor</param>
        public ExportacaoFornecedor(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio) : base(exportarArquivoTO, layout, unidadeNegocio) {
            // Shows the Fornecedor progress message; failures go to their own log file, separated
            // by business unit.
            BarraProgresso.ExibeProgresso("67501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoFornecedor.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
