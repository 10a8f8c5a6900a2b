/*
 * Repeats EnumBalanca member for member: the same thirteen names, int values, labels and
 * nomenclature keys, under a separate type. Because the numbers match,
 * (EnumBalanca)(int)EnumMCD.IND780 gives EnumBalanca.IND780 (310362).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	/// <summary>
	/// As a separate enum, an EnumMCD value can't be assigned to an EnumBalanca variable without an
	/// explicit cast, even though every member has the same number.
	/// </summary>
	public enum EnumMCD
	{
		[Description("ti420 (Protocolo 9091 P03)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_TI420)]
		ti420 = 310364,

		[Description("tc420 (Trans. Contínua)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_TC420)]
		tc420 = 310363,

		[Description("IND780 (Trans. Contínua)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_IND780)]
		IND780 = 310362,

		[Description("IND570 (Trans. Contínua)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_IND570)]
		IND570 = 310361,

		[Description("IND560 (Trans. Contínua)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_IND560)]
		IND560 = 310360,

		[Description("8540 Gráfico (9091 Contínuo)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_9091CONTINUO)]
		Grafico8540 = 310359,

		[Description("Jaguar (Mastron)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_JAGUAR)]
		JaguarMastron = 310357,

		[Description("Cougar (Mastron)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_COUGAR)]
		CougarMastron = 310356,

		[Description("8530 Cougar (Mastron)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_COUGAR8530)]
		Cougar8530 = 310358,

		/// <summary>
		/// P03 (310353) and P03_9091 (310355) use different nomenclature keys, the P03_GUARD one
		/// and the plain P03 one, so each gets its own tag despite the similar labels.
		/// </summary>
		[Description("P03")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_P03_GUARD)]
		P03 = 310353,

		[Description("Mastron")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_MASTRON)]
		Mastron = 310354,

		[Description("9091 (P03)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_P03)]
		P03_9091 = 310355,

		[Description("8540 Numérico (1 - JAGXTREME)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_9091CONTINUONUMERICO)]
		Numerico8540 = 310391,
	}
}
