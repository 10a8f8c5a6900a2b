/*
 * Delay options: ProximaPosicao is 0 and the default, UltimaPosicao is 1.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
	public enum EnumOpcoesAtraso {
		[Description("ProximaPosicao")]
		ProximaPosicao,
		[Description("UltimaPosicao")]
		UltimaPosicao
	}
}
