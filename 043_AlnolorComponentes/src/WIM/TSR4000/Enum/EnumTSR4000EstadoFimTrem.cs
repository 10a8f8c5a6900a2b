/*
 * End-of-train status codes that start at 1, so zero matches no member.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoFimTrem
    {
        VelocidadeBaixa = 1,
        VelocidaAltaLimiteMarginal,
        VelocidadeAltaLimiteMaximo,
        ErroSensorTrilha,
        FimEmEstadoReversao,
        Reservado6,
        ComprimentoExcedeuLimite,
        /// <summary>
        /// Jumps from 7 to 10; the members after it run up to 18, matching the numbers in the
        /// Reservado names.
        /// </summary>
        PesagemAbortada = 10,
        Reservado11,
        ComprimentoMaximoExcedid,
        Reservado13,
        Reservado14,
        AnaliseStatus,
        Reservado16,
        Reservado17,
        TempoLimiteSensor,
    }
}
