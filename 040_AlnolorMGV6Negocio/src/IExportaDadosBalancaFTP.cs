/*
 * Contract taking an ExportaArquivoTO and a list of AbstractTO records to export.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public interface IExportaDadosBalancaFTP
    {
        void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista);
    }
}
