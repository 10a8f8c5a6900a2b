/*
 * How senhas are sent: PorDepto (default), PorMitPlayer, or Compartilhado.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoEnvioSenhaEnum
    {
        PorDepto = 0,
        PorMitPlayer = 1,
        Compartilhado = 2
    }
}
