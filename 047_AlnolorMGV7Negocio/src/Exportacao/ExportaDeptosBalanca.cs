/*
 * Adds no export logic of its own: after the base constructor stores the request, layout and
 * business unit, this constructor shows progress code 112002 and sends errors to
 * ErroExportacaoDeptosBalanca.log for that unit.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportaDeptosBalanca : ExportacaoTemplateAbstract
    {
        public ExportaDeptosBalanca(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("112002");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoDeptosBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
