/*
 * Requirement level of an extra field: ApenasLeitura 0, SemObrigatoriedade 1, Obrigatorio 2, by
 * implicit numbering.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumObrigatoriedadeCampoAdicional
	{
		ApenasLeitura = 0,
		SemObrigatoriedade,
		Obrigatorio
	}
}
