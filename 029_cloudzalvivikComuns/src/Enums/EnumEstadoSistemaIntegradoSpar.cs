/*
 * A two-state switch numbered 1 and 2, so 0 (the default) is neither Desabilitado nor Habilitado.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
	public enum EnumEstadoSistemaIntegradoSpar
	{
		[TraducaoTag(EnumTextoBD.EnumEstadoSistemaIntegradoSpar_Desabilitado)]
		[Description("Desabilitado")]
		Desabilitado = 1,

		[TraducaoTag(EnumTextoBD.EnumEstadoSistemaIntegradoSpar_Habilitado)]
		[Description("Habilitado")]
		Habilitado = 2
	}
}
