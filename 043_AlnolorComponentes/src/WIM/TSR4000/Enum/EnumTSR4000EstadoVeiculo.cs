/*
 * Vehicle conditions numbered 0 to 8. They match EnumTSR4000EstadoPesoTrem up to 6, then
 * IncompatibilidadePesoTransdutor pushes the last member to 8.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoVeiculo
    {
        ExcessoVelocidadeAnalogica = 0,
        AnomaliaTransitoria,
        AnomaliaAltaFrequemcia,
        ExcessoCapacidadeTransdutor,
        VeiculoAcimaPesoMaximo,
        VeiculoAbaixoPesoMinimo,
        FalhaTransdutor,
        IncompatibilidadePesoTransdutor,
        FalhaSensorOuContagemIncorreta        
    }
}
