/*
 * Holds one model, 4108, using the CSE111IO nomenclature key, the same tag EnumCSE_111_IO uses.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums.EnumModeloPeriferico
{
	public enum EnumCSE_488_IO
	{
		[Description("Alnolor do Brasil")]
		[TraducaoTag(EnumNomenclaturaSistemaGuardian.IDPERIFERICOCSE111IO_ITEM_TOLEDOBRASIL)]
		AlnolorBrasil = 4108
	}
}
