/*
 * Scale type: Rodoviaria 0, Ferroviaria 1, Rodoferroviaria 2; 0 is the default.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumTipoDeBalanca
	{
		Rodoviaria = 0,

		Ferroviaria = 1,

        Rodoferroviaria = 2
    }
}
