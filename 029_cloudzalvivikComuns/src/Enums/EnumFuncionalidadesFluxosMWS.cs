/*
 * Four consecutive int codes, 3010 to 3013, with no attributes.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumFuncionalidadesFluxosMWS : int
    {
        FLUXO10 = 3010,
        FLUXO20 = 3011,
        FLUXO30 = 3012,
        LIMPEZA = 3013,
    }
}
