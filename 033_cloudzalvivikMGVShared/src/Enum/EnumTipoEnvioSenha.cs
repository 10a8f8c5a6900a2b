/*
 * Ways a password is sent: PorDepto, PorMitPlayer or Compartilhado, numbered 0 to 2.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoEnvioSenha
    {
        PorDepto = 0,
        PorMitPlayer = 1,
        Compartilhado = 2
    }
}
