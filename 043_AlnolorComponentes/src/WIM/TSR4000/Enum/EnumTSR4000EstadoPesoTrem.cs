/*
 * Train weight conditions numbered 0 to 7. FalhaSensorOuContagemIncorreta is 7 here but 8 in
 * EnumTSR4000EstadoVeiculo.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoPesoTrem
    {
        ExcessoVelocidadeAnalogica = 0,
        AnomaliaTransitoria,
        AnomaliaAltaFrequemcia,
        ExcessoCapacidadeTransdutor,
        VeiculoAcimaPesoMaximo,
        VeiculoAbaixoPesoMinimo,
        FalhaTransdutor,
        FalhaSensorOuContagemIncorreta
    }
}
