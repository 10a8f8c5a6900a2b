/*
 * Cloud message opcodes: Nenhum 0, Identificacao 1, Registro 2, by implicit numbering.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumOpcodeMsgCloud
	{
		Nenhum = 0,
		Identificacao,
		Registro
	}
}
