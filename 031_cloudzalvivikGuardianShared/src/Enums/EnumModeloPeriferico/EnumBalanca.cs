/*
 * Lists the scale models, each an int-backed member with a fixed number, a display label from
 * System.ComponentModel.Description and an EnumNomenclaturaSistemaGuardian key attached through
 * TraducaoTag. EnumMCD repeats the same members, numbers, labels and keys. So a value cast from
 * one type to the other keeps its meaning only while the two lists stay identical.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	/// <summary>
	/// Members are not declared in numeric order. Enum.GetValues sorts by value, so it yields P03
	/// (310353), Mastron (310354) and P03_9091 (310355) first, while reading top to bottom starts
	/// with ti420 (310364).
	/// </summary>
	public enum EnumBalanca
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

		/// <summary>
		/// At 310358 this member sorts after JaguarMastron (310357) and before Grafico8540
		/// (310359), not next to CougarMastron (310356) where it is declared.
		/// </summary>
		[Description("8530 Cougar (Mastron)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_COUGAR8530)]
		Cougar8530 = 310358,

		[Description("P03")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_P03_GUARD)]
		P03 = 310353,

		[Description("Mastron")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_MASTRON)]
		Mastron = 310354,

		[Description("9091 (P03)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_P03)]
		P03_9091 = 310355,

		/// <summary>
		/// This is the only value outside the consecutive block 310353 to 310364. An undeclared int
		/// still casts to EnumBalanca but carries no Description or TraducaoTag.
		/// </summary>
		[Description("8540 Numérico (1 - JAGXTREME)")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOBALANCA_ITEM_9091CONTINUONUMERICO)]
		Numerico8540 = 310391,
	}
}
