// Stand-in for the missing table of hidden strings read through bt.xx(int): it returns no hidden text, only the number as text.
internal static class bt
{
    public static string xx(int codigo)
    {
        return codigo.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }
}
