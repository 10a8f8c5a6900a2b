/*
 * Yard movement results: Adicao = 310584, then implicit values 310585 to 310588.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumTiposMovimentacaoPatio
	{
		Adicao = 310584,

		Remocao,

		ImpossivelRemocao,
        
        RemocaoVagaTemporaria,

        VagaJaOcupada
    }
}
