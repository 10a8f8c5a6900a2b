/*
 * Yard movement actions; implicit members follow 310590 as 310591 to 310594, then explicit 310695
 * and 311059.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumTiposAcaoMovimentacaoPatio
	{
		MovimentacaoCargaInicial = 310590,

		Identificacao,

		ExecucaoOperacao,

		Cancelamento,

		Estorno,

		TelaGestaoPatios = 310695,

		AlteracaoManutencaoTicket = 311059
	}
}
