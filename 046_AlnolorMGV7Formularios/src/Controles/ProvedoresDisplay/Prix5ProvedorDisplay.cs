/*
 * Prix5 display uses the base defaults: 20 cells, a 9-pixel border and no prefix.
 */
namespace Alnolor.MGV7.Formularios.Controles.ProvedoresDisplay
{
	internal class Prix5ProvedorDisplay: AbstractProvedorDisplay
	{
		public Prix5ProvedorDisplay()
		{
			Borda = 9;
			QuantidadeCelulaDisplay = 20;
			PrefixoMensagem = string.Empty;
		}
	}
}
