/*
 * Two display models; both DefaultValue and the zero value are Prix4.
 */
using System.ComponentModel;

namespace Alnolor.MGV7.Formularios.Controles.Enums
{
	[DefaultValue(TipoDisplayEnum.Prix4)]
	public enum TipoDisplayEnum
	{
		[Description("Prix4")]
		Prix4,
		[Description("Prix5")]
		Prix5
	}
}
