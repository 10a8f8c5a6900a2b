/*
 * Runs the template with a header step that depends on the layout type. Progress code 75501 is
 * shown for every layout, and only the Aclas layout gets a header.
 */
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using System.IO;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoDepartamento : ExportacaoTemplateAbstract
    {
        public ExportacaoDepartamento(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("75501");
            // Both known layouts get the same unit and log file name. With any other layout,
            // LogErro keeps whatever the base constructor set.
            if (layout is LayoutArquivoDepartamento)
            {
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
                LogErro.NomeArquivoLogExportacao = "ErroExportacaoDepartamento.log";
            }
            else if (layout is LayoutArquivoDepartamentoAclas)
            {
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
                LogErro.NomeArquivoLogExportacao = "ErroExportacaoDepartamento.log";
            }
        }

        /// <summary>
        /// The Aclas layout writes its own header; any other layout gets no header, because the
        /// base version is not called.
        /// </summary>
        protected override void EscreveCabecalho(StreamWriter stream)
        {
            if (LayoutArquivo is LayoutArquivoDepartamentoAclas)
            {
                (LayoutArquivo as LayoutArquivoDepartamentoAclas).EscreveCabecalho(stream);
            }
        }
    }
}
