using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Nutrition tables under the Chilean rule: the scale takes them over FTP as JSON
    /// (INFNUTRI_CHILE.JSON), the same records as the standard table.
    /// </summary>
    public class InformacaoNutricionalChileNegocio : InformacaoNutricionalNegocio
    {
        public override void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoInformacaoNutricional exportacaoNutricional = new ExportacaoInformacaoNutricional(exportaArquivoTO, new LayoutArquivoInformacaoNutricional(), NumeroUnidadeNegocio);
            exportacaoNutricional.ExportaViaJson = true;
            exportacaoNutricional.Exporta(lista);
        }
    }
}
