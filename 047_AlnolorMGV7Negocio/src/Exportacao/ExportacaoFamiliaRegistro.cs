/*
 * Leaves the export flow to the template and shows no progress code. It sets the log to
 * ErroExportacaoOrgInspEstadual.log and the unit only when the layout is
 * LayoutArquivoOrgInspecaoEstadual; otherwise LogErro stays as the base left it.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportacaoFamiliaRegistro : ExportacaoTemplateAbstract
    {
        public ExportacaoFamiliaRegistro(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
            : base(exportarArquivoTO, layout, unidadeNegocio)
        {
            if (layout is LayoutArquivoOrgInspecaoEstadual)
            {
                LogErro.NomeArquivoLogExportacao = "ErroExportacaoOrgInspEstadual.log";
                LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            }
        }
    }
}
