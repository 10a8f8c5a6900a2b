namespace Alnolor.MGV7.Negocio.Exportacao {
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Métodos necessários para exportar o arquivo de Fracionador
    /// </summary>
    internal class ExportacaoFracionador : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de Fracionador
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutFracionador</param>
        public ExportacaoFracionador(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio) : base(exportarArquivoTO, layout, unidadeNegocio) {
            // Shows the Fracionador progress message; failures go to their own log file, separated
            // by business unit.
            BarraProgresso.ExibeProgresso("65501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoFracionador.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
