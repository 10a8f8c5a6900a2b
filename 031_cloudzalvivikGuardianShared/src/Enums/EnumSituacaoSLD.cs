/*
 * Device situation with values 0 to 6, the first five carrying a Description and a TraducaoTag key
 * from 191 to 195.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumSituacaoSLD
	{
		/// <summary>
		/// Desconhecido
		/// </summary>
		[Description("Desconhecido")]
		[TraducaoTag(191)]
		Desconhecido = 0,

		/// <summary>
		/// Atualizado
		/// </summary>
		[Description("Atualizado")]
		[TraducaoTag(192)]
		Atualizado = 1,

		/// <summary>
		/// Desatualizado
		/// </summary>
		[Description("Desatualizado")]
		[TraducaoTag(193)]
		Desatualizado = 2,

		/// <summary>
		/// Falha
		/// </summary>
		[Description("Falha")]
		[TraducaoTag(194)]
		Falha = 3,

		[Description("Desativado")]
		[TraducaoTag(195)]
		Desativado = 4,

		/// <summary>
		/// Inicializando and FalhaNoMCR carry no attributes, so any Description or TraducaoTag
		/// lookup finds none for them.
		/// </summary>
		Inicializando = 5,

		FalhaNoMCR = 6,
	}
}
