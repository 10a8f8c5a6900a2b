/*
 * Lists the reader models (barcode, transponder, LF and UHF), each with a fixed int value, a
 * display label and a nomenclature key. Declaration order follows neither numeric order nor reader
 * type, so Enum.GetValues returns the members sorted by number.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	/// <summary>
	/// The low values run from 4111 to 4122 with gaps at 4112 and 4117 to 4121. Casting 4112 gives
	/// an EnumLeitor with no attributes. 4117 and 4118 belong to EnumImpressor, a different type,
	/// so they don't clash.
	/// </summary>
	public enum EnumLeitor
	{
		[Description("LCB-M - Leitor de Código de Barras Manual")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_LCBM)]
		LCBM = 4111,

		[Description("Micro Reader - Leitor de Transponder")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_MICROREADER)]
		MicroReader = 4113,

		[Description("Painel LCB Light - Painel Leitor de Código de Barras com Sinalizador")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_PAINELLCBLIGHT)]
		PainelLCBLight = 4114,

		[Description("Micro Reader Ethernet - Leitor de Transponder com Sinalizador")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_MICROREADERETHERNET)]
		MicroReaderEthernet = 4115,

		[Description("LFE01 - Leitor LF Externo")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_LFE01)]
		LFE01 = 4116,

		[Description("UHF01 - Leitor UHF Primeira Versão")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_UHF01)]
		UHF01 = 4122,

		[Description("UHF02 - Leitor UHF Segunda Versão")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_UHF02)]
		UHF02 = 308668,

		/// <summary>
		/// UHF02Light (308780) is a separate member from UHF02 (308668). The signaller shows only
		/// in the label, so a check for UHF02 won't match this member.
		/// </summary>
		[Description("UHF02 Light - Leitor UHF Segunda Versão com Sinalizador")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_UHF02_LIGHT)]
		UHF02Light = 308780,

		[Description("Acura PA")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_ACURAPA)]
		AcuraPA = 309822,

		[Description("Intermec GEN2")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_INTERMEC)]
		Intermec = 309821,
		
		[Description("Leitor SLD")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_LEITORSLD)]
        LeitorSLD = 310533,

		[Description("Honeywell - CDC")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOLEITOR_ITEM_HONEYWELLCDC)]
        HoneywellCDC = 310704

	}
}
