/*
 * Wheel conditions numbered 0 to 7, counting implicitly from PesandoExcessoVelocidade, which is
 * set explicitly to zero.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoRoda
    {
        PesandoExcessoVelocidade = 0,
        AnomaliaTransitoria,
        AnomaliaAltaFrequencia,
        ExcessoCapacidade,
        PesandoAbaixoVelocidade,
        VeiculoAbaixoPesoMinimo,
        FalhaTransdutor,
        IncompatibilidadePesoTransdutor,
    }
}
