/*
 * Uses the template's export steps as they are; its constructor shows progress code 64502 and
 * names ErroExportacaoOperador.log as the error log for the business unit being exported.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoOperador : ExportacaoTemplateAbstract
    {
        public ExportacaoOperador(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            BarraProgresso.ExibeProgresso("64502");
            LogErro.NomeArquivoLogExportacao = "ErroExportacaoOperador.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
    }
}
