/*
 * Four states numbered 0 to 3; Pendente (0) is default(T).
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumStatusDownload
    {
        Pendente = 0,
        Iniciado = 1,
        FinalizadoComSucesso = 2,
        FinalizadoComFalha = 3,
    }
}
