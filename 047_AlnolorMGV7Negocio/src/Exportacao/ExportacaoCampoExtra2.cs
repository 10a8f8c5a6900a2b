namespace Alnolor.MGV7.Negocio.Exportacao {
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;
    
    /// <summary>
    /// Métodos necessários para exportar o arquivo de CampoExtra2
    /// </summary>
    internal class ExportacaoCampoExtra2 : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de CampoExtra2
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutCampoExtra2</param>
        public ExportacaoCampoExtra2(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio) : base(exportarArquivoTO, layout, unidadeNegocio) {
            // Shows the CampoExtra2 progress message; failures go to their own log file, separated
            // by business unit.
            BarraProgresso.ExibeProgresso("63501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoCampoExtra2.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
