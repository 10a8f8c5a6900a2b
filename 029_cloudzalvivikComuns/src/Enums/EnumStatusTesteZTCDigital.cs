/*
 * Stages 0 to 10; the seven CAPTURADO members fill the contiguous range 2 to 8 between INICIADO
 * and FINALIZADO.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusTesteZTCDigital
    {
        NAO_INICIADO = 0,
        INICIADO = 1,
        CAPTURADO_5C = 2,
        CAPTURADO_10C = 3,
        CAPTURADO_15C = 4,
        CAPTURADO_20C = 5,
        CAPTURADO_30C = 6,
        CAPTURADO_40C = 7,
        CAPTURADO_50C = 8,
        FINALIZADO = 9,
        DESATIVADO = 10
    }
}
