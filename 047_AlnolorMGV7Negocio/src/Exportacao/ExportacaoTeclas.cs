/*
 * Leaves all file writing to the template; the constructor only shows progress code 73501 and sets
 * ErroExportacaoTeclas.log and the business unit as LogErro's destination.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoTeclas : ExportacaoTemplateAbstract
    {
        public ExportacaoTeclas(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("73501");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoTeclas.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
