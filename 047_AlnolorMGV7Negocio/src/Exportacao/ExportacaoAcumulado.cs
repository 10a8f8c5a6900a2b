/*
 * Reuses the template's whole export flow unchanged; the constructor body, which runs after the
 * base one, only shows progress code 78501 and routes error logging to
 * ErroExportacaoAcumulados.log, tagged with the business unit.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoAcumulado : ExportacaoTemplateAbstract
    {
        public ExportacaoAcumulado(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("78501");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoAcumulados.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
