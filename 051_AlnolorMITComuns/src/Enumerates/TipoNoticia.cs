/*
 * News kinds: local or RSS, TelaCheia or Rodape, plus RSS weather.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoNoticia
    {
        LocalTelaCheia = 0,
        LocalRodape = 1,
        RSSTelaCheia = 2,
        RSSRodape = 3,
        RSSPrevisaoDoTempo = 4
    }
}
