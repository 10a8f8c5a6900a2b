/// <summary>
/// Holds no state or behaviour; it has only a parameterless constructor.
/// </summary>
internal sealed class NoOpHost
{
	public NoOpHost() { }
}
