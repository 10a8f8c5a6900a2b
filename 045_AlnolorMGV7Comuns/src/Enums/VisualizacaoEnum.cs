/*
 * View modes: 0 to 8 are explicit, and the rest count on from 9 to visTransacoesTotais at 21.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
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
        /// <summary>
        /// MensalHora (9) and DiarioHora (10) are separate values from MensalPorHora (2) and
        /// DiarioPorHora (3).
        /// </summary>
        MensalHora,
        DiarioHora,
        Diario,
        ItensIndividuais,
        OcorrenciasPorIntervalo,
        PesoMedioPorIntervalo,
        DiarioPorPeriodo,
        MensalPorPeriodo,
        Detalhado,
        Resumido,
        visTotaisPorItemPorOperador,
        visTotaisPorOperador,
        visTransacoesTotais
    }
}
