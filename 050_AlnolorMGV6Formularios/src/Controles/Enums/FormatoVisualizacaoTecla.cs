/*
 * Key drawing shapes; Quadrado is zero, so it is the default.
 */
namespace Alnolor.MGV6.Formularios.Controles.Enums
{
	public enum FormatoVisualizacaoTecla
	{
		Quadrado,
		Circulo
	}
}
