/*
 * Holds a single send type, the end of communication with the scales, at value 0.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoEnvioMGV
    {
        FimComunicacaoBalancas = 0,
    }
}
