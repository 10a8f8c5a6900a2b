/*
 * Two modes; the zero value, and so the default, is PesquisaEMostra.
 */
namespace Alnolor.MGV6.Formularios.Controles.Enums
{
	public enum PesquisaMostraEnum
	{
		PesquisaEMostra,
		ApenasMostra
	}
}
