/*
 * Nine view choices with implicit values, so Diaria is 0 and TransacoesIndividuais is 8.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum VisualizacaoEnum
    {
        Diaria,
        Mensal,
        MensalPorHora,
        DiarioPorHora,
        Ocorrencia,
        PesoMedio,
        TotaisPorOperador,
        TotaisPorItemPorOperador,
        TransacoesIndividuais
    }
}
