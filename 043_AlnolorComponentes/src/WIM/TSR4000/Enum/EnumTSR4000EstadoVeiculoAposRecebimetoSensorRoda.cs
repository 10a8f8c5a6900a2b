/*
 * Vehicle states after a wheel sensor message, flagged I, U, L or E, with VeiculoIdentificado at
 * zero.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoVeiculoAposRecebimetoSensorRoda
    {
        [Flag('I')]
        VeiculoIdentificado = 0,

        [Flag('U')]
        VeiculoNaoIdentificadoAinda,

        [Flag('L')]
        VeiculoEliminado,

        [Flag('E')]
        VeiculoNaoEncontrado
    }
}
