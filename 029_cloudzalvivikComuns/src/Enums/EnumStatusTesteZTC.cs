/*
 * Test stages 0 to 5 in declaration order, with NAO_INICIADO as the default.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusTesteZTC
    {
        NAO_INICIADO = 0,
        INICIADO = 1,
        CAPTURADO_FRIO = 2,
        CAPTURADO_QUENTE = 3,
        FINALIZADO = 4,
        DESATIVADO = 5
    }
}
