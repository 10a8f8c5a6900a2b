/*
 * Declares one model, 4108, sharing its label and the CSE111IO nomenclature key with
 * EnumCSE_111_IO and EnumCSE_488_IO.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	public enum EnumMCA
	{
		[Description("Alnolor do Brasil")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCSE111IO_ITEM_TOLEDOBRASIL)]
		AlnolorBrasil = 4108
	}
}
