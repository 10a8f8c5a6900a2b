/*
 * Result of checking a schedule against its tolerance; implicit values 0 to 3, with NaoEncontrado
 * last.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumSituacaoToleranciaAgendamento
	{
		DentroDaTolerancia,
		Antecipado,
		Atrasado,
        NaoEncontrado
	}

}
