/*
 * Whether an API request is processed synchronously or asynchronously, numbered 1 and 2.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoProcessamentoAPIMGV
    {
        Sincrono = 1,
        Assincrono = 2
    }
}
