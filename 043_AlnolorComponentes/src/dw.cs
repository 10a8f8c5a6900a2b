// Stand-in for the obfuscated helper dw.afg, which the MCA synoptic readers apply to each 8-character weight text
// before Convert.ToSingle. Its work is not in the tree: the text goes on as the controller sent it.
internal static class dw
{
    public static string afg(string peso)
    {
        return peso;
    }
}
