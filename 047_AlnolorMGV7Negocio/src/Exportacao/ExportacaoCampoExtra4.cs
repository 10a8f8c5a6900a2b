/*
 * Configures the template for one more export kind with no overrides: the constructor shows
 * progress code 63503 and sets LogErro's file name to ErroExportacaoCampoExtra4.log and its unit
 * to the one being exported.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoCampoExtra4 : ExportacaoTemplateAbstract
    {
        public ExportacaoCampoExtra4(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("63503");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoCampoExtra4.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
