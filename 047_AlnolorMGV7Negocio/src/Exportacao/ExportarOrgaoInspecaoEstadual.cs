/*
 * Has the same setup as ExportacaoFamiliaRegistro: no progress code, and LogErro gets
 * ErroExportacaoOrgInspEstadual.log and the unit only when the layout is
 * LayoutArquivoOrgInspecaoEstadual; otherwise the base settings stay.
 */
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Exportacao
{
    class ExportarOrgaoInspecaoEstadual : ExportacaoTemplateAbstract
    {
        public ExportarOrgaoInspecaoEstadual(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio)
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
