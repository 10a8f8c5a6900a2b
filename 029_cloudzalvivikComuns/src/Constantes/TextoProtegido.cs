// Stand-in for the product's hidden-string table: it holds no hidden text and returns an empty string for every key.
namespace cloud.zalvivik.comuns.Constantes
{
    public static class TextoProtegido
    {
        public static string Obter(int chave)
        {
            return string.Empty;
        }
    }
}
