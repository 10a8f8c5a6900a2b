/*
 * Runs the template's export without changes; construction shows progress code 76501 and sets the
 * error log file to ErroExportacaoBalanca.log for the given business unit.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportarBalanca : ExportacaoTemplateAbstract
    {
        public ExportarBalanca(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("76501");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
