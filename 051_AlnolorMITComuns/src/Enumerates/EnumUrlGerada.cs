using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
	/// <summary>
	/// Local is 0 and the default. FenleLor is 1.
	/// </summary>
	public enum EnumUrlGerada {
		[Description("Local")]
		Local,
		[Description("FenleLor")]
		FenleLor
	}
}
