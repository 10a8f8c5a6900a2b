// Stand-in for the obfuscator's hidden-string table: it holds no hidden text and returns an empty string for every key.
namespace priralix.iot.cloud.prix.core
{
    internal static class g
    {
        internal static object db(int chave)
        {
            return string.Empty;
        }
    }
}
