/*
 * File-send request states, numbered implicitly 0 to 4 in declaration order.
 */
namespace cloud.zalvivik.comuns.Enums
{
	public enum EnumEstadoSolicitacaoEnvioArquivoSpar
	{
		Solicitado = 0,
		ConectadoNoServico,
		ArquivoEnviado,
		ServicoOcupado,
		ErroDeConfiguracao
	}
}
