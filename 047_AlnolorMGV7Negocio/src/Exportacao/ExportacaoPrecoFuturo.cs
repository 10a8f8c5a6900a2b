/*
 * Exports through the template unchanged; the constructor shows progress code 2002774, which is
 * longer than its siblings' codes, and points LogErro at ErroExportacaoPrecoFuturo.log with the
 * business unit.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoPrecoFuturo : ExportacaoTemplateAbstract
    {
        public ExportacaoPrecoFuturo(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("2002774");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoPrecoFuturo.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
