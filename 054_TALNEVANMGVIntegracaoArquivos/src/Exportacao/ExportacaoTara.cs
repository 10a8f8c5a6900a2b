using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using cloud.zalvivik.MGV.Shared;

namespace TALNEVAN.MGV.Integracao.Arquivos.Exportacao
{
	/// <summary>
	/// Responsável por realizar a exportação do arquivo de espécie TARA
	/// </summary>
	public class ExportacaoTara : ExportacaoTemplateAbstract
	{
		public ExportacaoTara(cloud.zalvivik.MGV.Shared.TO.ExportaArquivoTO exportarArquivoTO, ILayoutArquivo layout, int unidadeNegocio, int assinatura) :
			base(exportarArquivoTO, layout,unidadeNegocio, assinatura)
		{
			ProgressoIntegracao.ExibeProgresso("66501");
		}
	}
}
