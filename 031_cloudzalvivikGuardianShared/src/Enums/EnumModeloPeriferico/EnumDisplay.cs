/*
 * Lists the display models, each pairing a fixed int with a label that names its protocol and a
 * nomenclature key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	public enum EnumDisplay
	{
		[Description("Spider 1 - Protocolo BCC")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICODISPLAY_ITEM_SPIDER1)]
		Spider1 = 4109,

		[Description("Spider 2 - Protocolo BCC")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICODISPLAY_ITEM_SPIDER2)]
		Spider2 = 308837,

		[Description("Spider ARM - Protocolo CRC16")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICODISPLAY_ITEM_SPIDERARM)]
		SpiderARM = 307845,

		[Description("Spider 3 - Protocolo CRC16")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICODISPLAY_ITEM_SPIDER3)]
		Spider3 = 305069,

		/// <summary>
		/// SpiderARMMF (310066) shares the CRC16 protocol wording with SpiderARM (307845) but is a
		/// distinct value, so the two never compare equal.
		/// </summary>
		[Description("Spider ARM - Protocolo CRC16 - MF")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICODISPLAY_ITEM_SPIDERARM_MF)]
		SpiderARMMF = 310066,
	}
}
