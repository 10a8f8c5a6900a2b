/*
 * Names validation presets for input fields; each preset may carry an ExpressaoRegular pattern, a
 * ProvedorValidacao type, both or neither, so code reading them must handle a missing attribute.
 * Nenhum and Customizado carry neither, Email carries only a pattern and ListaDeEmails only a
 * provider type.
 */
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;
using Alnolor.MGV7.Formularios.Controles.Atributos;

namespace Alnolor.MGV7.Formularios.Controles.Enums
{
	public enum PresetProvedorValidacaoEnum
	{
		Nenhum,
		Customizado,
		[ExpressaoRegular("^\\d{5}\\-\\d{3}$")]
		CEP,
		[ExpressaoRegular("^[0-9A-Z]{2}\\.[0-9A-Z]{3}\\.[0-9A-Z]{3}/[0-9A-Z]{4}-[0-9A-Z]{2}$")]
		[ProvedorValidacao(typeof(CNPJProvedorValidacao))]
		CNPJ,
		[ExpressaoRegular("^\\d{3}\\.\\d{3}\\.\\d{3}\\-\\d{2}$")]
		[ProvedorValidacao(typeof(CPFProvedorValidacao))]
		CPF,
		[ExpressaoRegular("^[0-9]+$")]
		[ProvedorValidacao(typeof(InteirosProvedorValidacao))]
		Inteiros,
		[ExpressaoRegular("^[0-3][0-9]/(0[1-9]|1[0-2])/[0-9][0-9][0-9][0-9]$")]
		[ProvedorValidacao(typeof(DataProvedorValidacao))]
		Data,
		[ExpressaoRegular("^[0-2][0-9]:[0-5][0-9]$")]
		[ProvedorValidacao(typeof(HoraProvedorValidacao))]
		Hora,
		/// <summary>
		/// The pattern needs at least one digit and allows an optional comma part, so "12,5"
		/// matches while ",5" and "12," do not.
		/// </summary>
		[ExpressaoRegular("^\\d*[0-9]\\d*(,\\d+)?$")]
		[ProvedorValidacao(typeof(DecimaisProvedorValidacao))]
		Decimais,
		[ExpressaoRegular("[^\\s]+|^$")]
		[ProvedorValidacao(typeof(EtiquetaProvedorValidacao))]
		Etiqueta,
		[ExpressaoRegular("^(([^<>()[\\]\\\\.,;:\\s@\\\"\"]+(\\.[^<>()[\\]\\\\.,;:\\s@\\\"\"]+)*)|(\\\"\".+\\\"\"))@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\])|(([a-zA-Z\\-0-9]+\\.)+[a-zA-Z]{2,}))$")]
		Email,
		[ProvedorValidacao(typeof(ListaEmailsProvedorValidacao))]
		ListaDeEmails
	}
}
