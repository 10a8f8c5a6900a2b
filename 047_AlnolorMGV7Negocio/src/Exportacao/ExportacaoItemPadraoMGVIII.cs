/*
 * Keeps the template's export flow but overrides the header step to emit a fixed marker line.
 * Setup shows progress code 72501 and logs errors to ErroExportacaoItensMgv3.log for the unit.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using System.IO;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoItemPadraoMGVIII : ExportacaoTemplateAbstract
    {
        public ExportacaoItemPadraoMGVIII(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("72501");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoItensMgv3.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void EscreveCabecalho(StreamWriter stream)
        {
            // The header is exactly the text MGVIII followed by the writer's own newline.
            stream.WriteLine("MGVIII");
        }
    }
}
