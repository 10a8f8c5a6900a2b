/*
 * Price in force: Preco (0, the default) or PrecoPromocional (1).
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum ValorEmVigor
    {
        Preco = 0,
        PrecoPromocional = 1
    }
}
