/*
 * Declares the single model for this peripheral, number 4108, with its display label and
 * nomenclature key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	public enum EnumCSE_111_IO
	{
		[Description("Alnolor do Brasil")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCSE111IO_ITEM_TOLEDOBRASIL)]
		AlnolorBrasil = 4108
	}
}
