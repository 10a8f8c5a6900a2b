/*
 * Peripheral states from Desabilitado (0, the default) to Erro (3).
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoPeriferico
    {
        Desabilitado = 0,
        Normal = 1,
        Alerta = 2,
        Erro = 3
    }
}
