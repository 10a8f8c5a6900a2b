/*
 * Exports item records through the shared export template, supporting several item layouts. The
 * constructor picks a separate error log file for each known layout type, so errors from different
 * formats land in different logs. The header step is handed to the layout itself only for the
 * ITENSACLAS layout; every other layout uses the template's header.
 */
namespace Alnolor.MGV7.Negocio.Exportacao {
    using System.IO;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;
    using Alnolor.MGV7.Negocio.Importacao;

    /// <summary>
    /// Métodos necessários para exportar o arquivo de Itens
    /// </summary>
    internal class ExportacaoItem : ExportacaoTemplateAbstract {

        /// <summary>
        /// Monta o objeto de exportacao de Itens
        /// </summary>
        /// <param name="exportarArquivoTO">config de exportador</param>
        /// <param name="layout">LayoutItem</param>
        public ExportacaoItem(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio) {
            BarraProgresso.ExibeProgresso("71501", null,  false);
            // The layout's runtime type chooses the log name. If the layout matches none of the
            // four types, neither log property is assigned here.
            if (layout is LayoutArquivoItemTXITENS) {
                this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoItemTXITENS.log";
                this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            } else if (layout is LayoutArquivoItemITENSMGV) {
                this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoItemITENSMGV.log";
                this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            } else if (layout is LayoutArquivoItemCADASTRO) {
                this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoItemCADASTRO.log";
                this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            } else if (layout is LayoutArquivoItemITENSACLAS) {
                // This log name uses the short ACL suffix rather than the layout's full type name.
                this.LogErro.NomeArquivoLogExportacao = "ErroExportacaoItemACL.log";
                this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            }
        }

        protected override void EscreveCabecalho(StreamWriter stream) {
            // Only ITENSACLAS writes its own header. The as-cast below cannot give null, because
            // the is-check just passed.
            if (this.LayoutArquivo is LayoutArquivoItemITENSACLAS) {
                (this.LayoutArquivo as LayoutArquivoItemITENSACLAS).EscreveCabecalho(stream);
            } else {
                // TXITENS, ITENSMGV, CADASTRO and any other layout fall through to the template's
                // default header.
                base.EscreveCabecalho(stream);
            }
        }
    }
}
