namespace Alnolor.MIT.Comuns.Enumerates
{
	/// <summary>
	/// FENLELOR is 0 and the default. INMET is 1.
	/// </summary>
	public enum FontePrevisaoTempo
	{
		FENLELOR,
		INMET
	}
}
