/*
 * Guardian flow states with fixed values 303896 to 303899, so 0 names no state.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
    public enum EnumEstadoFluxoGuardian
    {
        Pendente = 303896,
        NaoRealizado = 303897,
        Realizado = 303898,
        Cancelado = 303899
    }
}
