/*
 * Lists the two face recognition terminal models, each with a fixed int value, display label and
 * nomenclature key: TerminalHikvision is 313208 and TerminalIntelbras is 313456.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	public enum EnumTerminalReconhecimentoFacial
	{
		[Description("Terminal Hikvision")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOTERMINALRECONHECIMENTOFACIAL_ITEM_TERMINALHIKVSION)]
		TerminalHikvision = 313208,

		[Description("Terminal Intelbras")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOTERMINALRECONHECIMENTOFACIAL_ITEM_INTELBRAS)]
		TerminalIntelbras = 313456
	}
}
