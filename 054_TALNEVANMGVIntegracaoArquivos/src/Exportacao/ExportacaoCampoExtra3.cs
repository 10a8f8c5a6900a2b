/*
 * Export step with no behaviour of its own beyond the base template: the four constructor
 * arguments go to the base unchanged, then progress code "63502" is reported.
 */
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Services;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exportacao
{
    public class ExportacaoCampoExtra3 : ExportacaoTemplateAbstract
    {
        public ExportacaoCampoExtra3(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio, int assinatura) :
                    base(exportarArquivoTO, layout, unidadeNegocio, assinatura)
        {
            ProgressoIntegracao.ExibeProgresso("63502");
        }
    }
}
