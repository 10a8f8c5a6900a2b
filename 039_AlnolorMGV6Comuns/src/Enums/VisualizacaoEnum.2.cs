namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Numbers are explicit; DiarioPorHora (3) comes after MensalPorHora (2), not next to Diaria.
    /// </summary>
    public enum VisualizacaoEnum
    {
        Diaria = 0,
        Mensal = 1,
        MensalPorHora = 2,
        DiarioPorHora = 3,
        Ocorrencia = 4,
        PesoMedio = 5,
        TotaisPorOperador = 6,
        TotaisPorItemPorOperador = 7,
        TransacoesIndividuais = 8,
    }
}
