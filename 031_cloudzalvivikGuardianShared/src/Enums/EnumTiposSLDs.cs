/*
 * Two device types declared in descending value order, 148 then 147, each with a Description and
 * TraducaoTag key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumTiposSLDs
	{
		[Description("ARTESP")]
		[TraducaoTag(167)]
		ARTESP = 148,

		[Description("BrasilID")]
		[TraducaoTag(168)]
		BrasilID = 147
	}
}
