/*
 * Three modes, 0 to 2, with ModoCentral as the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
	public enum EnumTipoApp
	{
		ModoCentral = 0,
		ModoCentralLoja = 1,
		ModoLoja = 2
	}
}
