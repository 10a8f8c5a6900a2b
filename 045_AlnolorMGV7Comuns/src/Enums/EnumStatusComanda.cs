namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EnumStatusComanda
    {
        Aberta = 0,
        Encerrada = 1,
        Exportada = 2,
        Cancelada = 3,
        NaoExiste = 4,
        aberta,
        Invalida,
        Disponivel,
        Fechada,
        Vendida,
        fechada,
        cancelada,
        ABERTA
    }
}
