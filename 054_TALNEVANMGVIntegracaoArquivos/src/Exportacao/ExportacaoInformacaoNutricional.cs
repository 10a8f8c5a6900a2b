/*
 * Export step with no behaviour of its own beyond the base template: the four constructor
 * arguments go to the base unchanged, then progress code "68501" is reported.
 */
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Services;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exportacao
{
    public class ExportacaoInformacaoNutricional : ExportacaoTemplateAbstract
    {
        public ExportacaoInformacaoNutricional(ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio, int assinatura) :
                    base(exportarArquivoTO,layout, unidadeNegocio, assinatura)
        {
            ProgressoIntegracao.ExibeProgresso("68501");
        }
    }
}
