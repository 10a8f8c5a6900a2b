/*
 * Lists three composition options, implicitly numbered 0 to 2, each carrying only a TraducaoTag.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
	public enum EnumComposicaoFamProd
	{
		[TraducaoTag(117156)]
		quarta_quinta_linha_OR,
		[TraducaoTag(117157)]
		quinta_linha_OR,
		[TraducaoTag(117158)]
		ConcatenarInfo,
	}
}
