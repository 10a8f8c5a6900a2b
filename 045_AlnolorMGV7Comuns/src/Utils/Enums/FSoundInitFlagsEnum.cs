/*
 * Initialization flag values, each a distinct power of two.
 */
namespace Alnolor.MGV7.Comuns.Utils.Enums
{
	public enum FSoundInitFlagsEnum
	{
		Defered = 2048,
		Light = 4096,		
		Full = 8192
	}
}
