/*
 * Alert filter: none is 0 and Guardian flows is 1.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoFiltroAlerta
    {
        Nenhum = 0,
        FluxosGuardian = 1
    }
}
