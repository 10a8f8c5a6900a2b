/*
 * Inherits every export step from the template and customizes setup only: it shows progress code
 * 62500 and points LogErro at ErroExportacaoCampoExtra1.log with the business unit number passed
 * in.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoCampoExtra1 : ExportacaoTemplateAbstract
    {
        public ExportacaoCampoExtra1(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("62500");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoCampoExtra1.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
