/*
 * Four sort keys stored as 0 to 3, with Codigo as the default.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum Ordenacao
    {
        Codigo = 0,
        Descricao = 1,
        Preco = 2,
        Livre = 3
    }
}
