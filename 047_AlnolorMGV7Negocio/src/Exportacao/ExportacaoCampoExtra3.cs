/*
 * Exports exactly like the base template; its constructor differs from the sibling exporters only
 * in the progress code it shows, 63502, and in the log file, ErroExportacaoCampoExtra3.log, for
 * the unit.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoCampoExtra3 : ExportacaoTemplateAbstract
    {
        public ExportacaoCampoExtra3(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("63502");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoCampoExtra3.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
