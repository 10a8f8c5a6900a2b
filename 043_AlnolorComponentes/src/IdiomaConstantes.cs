namespace resources
{
    /// <summary>
    /// Nomes da tabela de idiomas, da procedure que grava um idioma e dos arquivos XML de idiomas lidos
    /// pela classe Idioma.
    /// </summary>
    internal static class constantes
    {
        public const string tabIdioma = "idiomas";
        public const string sp_ID_IDIOMAS_GRAVA = "sp_ID_IDIOMAS_GRAVA";
        public const string sqlIdiomaDefault = "SELECT ididioma FROM idiomas WHERE padrao = 1 ORDER BY ididioma";
        public const string xmlIdiomas = "Idiomas.xml";
        public const string xmlIdiomasDef = "IdiomasDef.xml";
    }
}

namespace lbConexao
{
    /// <summary>
    /// Colunas da tabela de idiomas.
    /// </summary>
    internal static class TBridiomas
    {
        public const string ididioma = "ididioma";
    }
}

namespace Alnolor.Componentes
{
    // Stand-in for the missing table of message-box texts (TextosCaixa.RSnnn): it holds no hidden text, only the number as text.
    internal static class TextosCaixa
    {
        public const string RS255 = "255";
    }
}
