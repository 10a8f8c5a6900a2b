// Stand-in for the missing hidden-string table StringResources: returns no hidden text, only the number as text.
internal static class StringResources
{
    public static string pg(int codigo)
    {
        return codigo.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
