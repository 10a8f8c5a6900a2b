/*
 * Prix4 display: 19 cells, a 12-pixel border and a six-character prefix shown before the text.
 */
namespace Alnolor.MGV7.Formularios.Controles.ProvedoresDisplay
{
	internal class Prix4ProvedorDisplay: AbstractProvedorDisplay
	{
		public Prix4ProvedorDisplay()
		{
			Borda = 12;
			QuantidadeCelulaDisplay = 19;
			PrefixoMensagem = " 0000 ";
		}
	}
}
