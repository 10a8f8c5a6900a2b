namespace Alnolor.Componentes.Enum
{
	/// <summary>
	/// Neither value is 0, so default(CameraTipoDeDisparo) matches no member.
	/// </summary>
	public enum CameraTipoDeDisparo
	{
		Frontal = 304806,
		Traseiro = 304807
	}
}
