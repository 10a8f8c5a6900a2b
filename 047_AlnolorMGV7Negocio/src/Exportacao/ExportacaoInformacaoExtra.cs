namespace Alnolor.MGV7.Negocio.Exportacao {
    using System.IO;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;
    
    /// <summary>
    /// Métodos necessários para exportar o arquivo de InformacaoExtra
    /// </summary>
    internal class ExportacaoInformacaoExtra : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de informacaoextra
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutInformacaoExtra</param>
        public ExportacaoInformacaoExtra(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio) : base(exportarArquivoTO, layout, unidadeNegocio) {
            // Shows the InformacaoExtra progress message; failures go to their own log file,
            // separated by business unit.
            BarraProgresso.ExibeProgresso("69501", null, false);
            this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoInformacaoExtra.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// The Aclas layout writes its own header; every other layout uses the base header.
        /// </summary>
        protected override void EscreveCabecalho(StreamWriter stream) {
            if (this.LayoutArquivo is LayoutArquivoInformacaoExtraAclas) {
                (this.LayoutArquivo as LayoutArquivoInformacaoExtraAclas).EscreveCabecalho(stream);
            } else {
                base.EscreveCabecalho(stream);
            }
        }
    }
}
