// Stand-in for the missing hidden-string table StringDecoder: it holds no hidden text and returns the number as text.
namespace talnevan.lmp.comuns
{
    internal static class StringDecoder
    {
        public static string ff(int codigo)
        {
            return codigo.ToString();
        }
    }
}
