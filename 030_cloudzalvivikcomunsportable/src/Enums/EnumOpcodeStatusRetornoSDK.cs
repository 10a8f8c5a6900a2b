/*
 * SDK return statuses. Success is 1, and 0 means the licence is already in use.
 */
namespace cloud.zalvivik.comuns.portable.Enums
{
    public enum EnumOpcodeStatusRetornoSDK
    {
        LicencaJaUtilizada = 0,
        Sucesso = 1,
        LicencaNaoEncontrada = 2,
        ErroInterno = 3
    }
}
