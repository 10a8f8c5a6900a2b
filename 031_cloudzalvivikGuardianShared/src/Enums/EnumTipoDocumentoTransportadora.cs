/*
 * Carrier document type, either natural or legal person, numbered 1 and 2, so zero matches
 * neither.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoDocumentoTransportadora
{
	[Description("Pessoa Física")]
	PessoaFisica = 1,
		
	[Description("Pessoa Jurídica")]
	PessoaJuridica = 2
}
