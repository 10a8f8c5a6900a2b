/*
 * Three outcomes, 0 to 2, whose Description texts differ from the names; for example, Transmitido
 * carries SucessoXX.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
	public enum EnumStatusHistoricoIntegracao
	{
		[Description("SucessoXX"), TraducaoTag(348)]
		Transmitido = 0,

		[Description("Descatadoxx"), TraducaoTag(349)]
		Descartado = 1,

		[Description("Erroxx"), TraducaoTag(350)]
		TransmitidoErroANTT = 2
	}
}
