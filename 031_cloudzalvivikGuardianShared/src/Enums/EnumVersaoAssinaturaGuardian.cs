/*
 * Signature versions. Invalida is 0 and is the default. Values do not follow version order: v6_16
 * is 4 and v6_11 is 5.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumVersaoAssinaturaGuardian
	{
		Invalida = 0,

		v6_11_v6_15 = 3,

		v6_16 = 4,

		v6_11 = 5,

		v6_17_v6_18_v6_19 = 6,

		v6_20 = 7,

		v6_21 = 8,

		v6_22 = 9,

		v6_23 = 10,

		v6_24 = 11,

		v6_25 = 12,
	}
}
