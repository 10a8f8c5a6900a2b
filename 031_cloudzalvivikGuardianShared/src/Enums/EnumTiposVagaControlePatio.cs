/*
 * Yard slot type: Efetiva = 310581, and Temporaria follows implicitly as 310582.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumTiposVagaControlePatio
	{
		[Description("Efetiva")]
		[TraducaoTag(486)]
		Efetiva = 310581,

		[Description("Temporária")]
		[TraducaoTag(487)]
		Temporaria
	}
}
