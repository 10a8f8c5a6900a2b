/*
 * User types whose values skip 2 and 4, so they are not contiguous.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoUsuario
    {
        AcessoFenleLor = 1,
        AcessoFenleLorViaMicrosoft = 3,
        Grupo = 5,
        AcessoFenleLorViaRedHat = 6,
    }
}
