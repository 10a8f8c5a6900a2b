/*
 * Prioritization modes; Intercalado shows as "Customizado" through its Description.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates {
	public enum EnumModoPriorizacao {

		[Description("Tempo")]
		Tempo,

		[Description("Customizado")]
		Intercalado
	}
}
