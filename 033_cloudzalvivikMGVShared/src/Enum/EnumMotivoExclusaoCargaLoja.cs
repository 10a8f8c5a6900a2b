/*
 * Three exclusion reasons numbered from 1, so default(T), which is 0, matches no member.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumMotivoExclusaoCargaLoja
    {
        ConfiguracaoCargaNaoEncontrada = 1,
        CargaCancelada = 2,
        CargaSendoExecutada = 3

    }
}
