/*
 * An active flag backed by short, with Ativo = 1 and Desativo = 0, so the default is Desativo.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumEstadoConjunto : short
    {
        Ativo = 1,
        Desativo = 0
    };
}
