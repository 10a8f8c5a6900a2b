/*
 * Lazily created single factory that builds display renderers from a display type; each Fabrica
 * call returns a new provider, so scroll state is never shared between callers.
 */
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresDisplay;

namespace Alnolor.MGV7.Formularios.Controles.Fabrica
{
	internal class FabricaProvedorDisplay
	{
		private static FabricaProvedorDisplay FFabricaProvedorDisplay ;
		
		private FabricaProvedorDisplay()
		{
		}
		
		internal static FabricaProvedorDisplay ObtemInstancia()
		{
			if (FFabricaProvedorDisplay == null) 
			{
				FFabricaProvedorDisplay = new FabricaProvedorDisplay();
			}
			return FFabricaProvedorDisplay;
		}
		
		internal AbstractProvedorDisplay Fabrica(TipoDisplayEnum display)
		{
			switch (display)
			{
				case TipoDisplayEnum.Prix4: return new Prix4ProvedorDisplay();
				case TipoDisplayEnum.Prix5: return new Prix5ProvedorDisplay();
			}
			// Any value other than Prix4 or Prix5 yields null, so callers must check the result.
			return null;			
		}
	}
}
