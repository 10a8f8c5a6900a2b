namespace Alnolor.MGV7.Negocio.Exportacao {
    using System.IO;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Métodos necessários para exportar o arquivo de Tara
    /// </summary>
    internal class ExportacaoTara : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de Tara
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutTara</param>
        public ExportacaoTara(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio) : base(exportarArquivoTO, layout, unidadeNegocio) {
            // Shows the Tara progress message; failures go to their own log file, separated by
            // business unit.
            BarraProgresso.ExibeProgresso("66501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoTara.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// The Aclas tara layout writes its own header; every other layout uses the base header.
        /// </summary>
        protected override void EscreveCabecalho(StreamWriter stream) {
            if (this.LayoutArquivo is LayoutArquivoTaraAclas) {
                (this.LayoutArquivo as LayoutArquivoTaraAclas).EscreveCabecalho(stream);
            } else {
                base.EscreveCabecalho(stream);
            }
        }
    }
}
