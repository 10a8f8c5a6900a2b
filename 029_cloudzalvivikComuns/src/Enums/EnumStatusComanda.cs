/*
 * Five states, 0 to 4; Aberta is the default and NaoExiste is 4.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusComanda
    {
        Aberta = 0,
        Encerrada = 1,
        Exportada = 2,
        Cancelada = 3,
        NaoExiste = 4
    }
}
