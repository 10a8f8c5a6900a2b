namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum PerformanceEnum
    {
        Peso,
        Preco,
        Quantidade,
        Menu,
        PesoAcumulado,
        NumerosDeVendas
    }
}
