/*
 * Antenna types 0 to 3, each with a Description label and a TraducaoTag key running 186 to 189.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumTiposAntenas
	{
		[Description("Acura PA")]
		[TraducaoTag(186)]
		Acura_PA = 0,

		[Description("Acura Gen2")]
		[TraducaoTag(187)]
		Acura_Gen2 = 1,

		[Description("Honeywell PA")]
		[TraducaoTag(188)]
		Honeywell_PA = 2,

		[Description("Honeywell Gen2")]
		[TraducaoTag(189)]
		Honeywell_Gen2 = 3
	}
}
