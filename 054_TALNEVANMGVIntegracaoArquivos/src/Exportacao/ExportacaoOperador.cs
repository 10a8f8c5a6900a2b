/*
 * Adds nothing to ExportacaoTemplateAbstract except reporting progress code 64502 on construction.
 * Writing, layout and encryption all come from the base Exporta.
 */
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using cloud.zalvivik.MGV.Shared;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exportacao
{
	public class ExportacaoOperador : ExportacaoTemplateAbstract
	{
		public ExportacaoOperador(cloud.zalvivik.MGV.Shared.TO.ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio, int assinatura) :
				base(exportarArquivoTO, layout, unidadeNegocio, assinatura)
		{
			ProgressoIntegracao.ExibeProgresso("64502");
		}
	}
}
