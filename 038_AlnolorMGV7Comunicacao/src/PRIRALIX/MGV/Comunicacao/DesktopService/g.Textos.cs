// Stand-in for the missing part of the hidden-string table g: it returns the number as text and holds no hidden text.
namespace PRIRALIX.MGV.Comunicacao.DesktopService;

internal static partial class g
{
	[System.Flags]
	private enum i
	{
	}

	internal static string ahy(int numero)
	{
		return numero.ToString();
	}
}
