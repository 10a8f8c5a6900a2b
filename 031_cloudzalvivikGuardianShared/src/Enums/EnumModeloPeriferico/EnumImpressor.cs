/*
 * Lists the printer models, each with a fixed int value, a display label and a nomenclature key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	public enum EnumImpressor
	{
		[Description("Bematech")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_BEMATECH)]
		Bematech = 4117,

		[Description("IG100 - Impressor Guardian Externo Com 1 Botão")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_IG100)]
		IG100 = 306994,

		[Description("IG200 - Impressor Guardian Externo Com 2 Botões")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_IG200)]
		IG200 = 306995,

		[Description("IGM00 - Impressor Guardian de Mesa")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_IGM00)]
		IGM00 = 306228,

		[Description("451 MWS")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_MWS451)]
		MWS451 = 4118,

		/// <summary>
		/// IG202 (309160) and IGM02 (309161) are separate members from IG200 (306995) and IGM00
		/// (306228). Only their labels mark them as second versions; nothing here links a version
		/// to its predecessor.
		/// </summary>
		[Description("IG202 - Impressor Guardian Externo Com 2 Botões Versão 2")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_IG202)]
		IG202 = 309160,

		[Description("IGM02 - Impressor Guardian de Mesa Versão 2")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOIMPRESSOR_ITEM_IGM02)]
		IGM02 = 309161,
	}
}
