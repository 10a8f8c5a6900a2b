// Stand-in for the hidden string table: returns no hidden text, only the number asked for.
/// <summary>
/// Numbered look-up of the obfuscated strings ScaleImporter reads; the table is not in the tree.
/// </summary>
internal static class Strings
{
    public static string cg(int numero)
    {
        return numero.ToString();
    }
}
