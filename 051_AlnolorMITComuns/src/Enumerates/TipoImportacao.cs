/*
 * Kinds of import numbered 0 to 6, with Grade as the default.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoImportacao
    {
        Grade = 0,
        TabelaDePreco = 1,
        Noticia = 2,
        Departamento = 3,
        Midia = 4,
        ConteudoWEB = 5,
        Cartaz = 6
    }
}
