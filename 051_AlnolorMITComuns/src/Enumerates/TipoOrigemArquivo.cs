/*
 * Where a file comes from, from ConteudoWeb (0) to Cartaz (4).
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoOrigemArquivo
    {
        ConteudoWeb = 0,
        Midia = 1,
        ImagemFundoTabela = 2,
        ImagemFundoNoticia = 3,
        Cartaz = 4
    }
}
