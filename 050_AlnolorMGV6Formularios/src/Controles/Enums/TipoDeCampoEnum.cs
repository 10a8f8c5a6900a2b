/*
 * Six field kinds; CampoAberto is zero and so the default.
 */
namespace Alnolor.MGV6.Formularios.Controles.Enums
{
	public enum TipoDeCampoEnum
	{
		CampoAberto,
		DataEHora,
		ListaOpcoes,
		Data,
		Hora,
		Consulta
	}
}
