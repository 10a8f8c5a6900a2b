/*
 * Three states named for the device record, each with a Description label and a TraducaoTituloTag
 * attribute whose second argument is 0 in every member.
 */
using cloud.zalvivik.comuns.Attributes;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumEstadoSLD
	{
		/// <summary>Criado</summary>
		[Description("Criado")]
		[TraducaoTituloTag(382, 0)]
		Criado = 1,

		/// <summary>Consultado</summary>
		[Description("Consultado")]
		[TraducaoTituloTag(384, 0)]
		Consultado = 2,

		/// <summary>Associado</summary>
		[Description("Associado")]
		[TraducaoTituloTag(385, 0)]
		Associado = 3
	}
}
