/*
 * Encodes a cycle's alert state as 0 to 4, from no alerts up to alerts that stop the cycle.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EstadoAlertasTolflux
    {
        NaoPossuiAlertas = 0,
        PossuiAlertasQueNaoParamCiclo = 1,
        PossuiAlertasQueNaoInicializamCiclo = 2,
        PossuiAlertasReinicioAutomatico = 3,
        PossuiAlertasQueParamCiclo = 4
    }
}
