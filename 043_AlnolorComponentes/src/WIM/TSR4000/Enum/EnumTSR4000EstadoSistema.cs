/*
 * System states, each tagged with a Flag letter. Values count from 0 in declaration order, so
 * AtrasoCarregamento with 'W' is the default value.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoSistema
    {
        [Flag('W')]
        AtrasoCarregamento,

        [Flag('S')]
        AtrasoInicioSensorProblematico,

        [Flag('C')]
        AtrasoInicioSistemaNaoEstavel,

        [Flag('F')]
        FalhaAnalogica,

        [Flag('Z')]
        FalhaZerar,

        [Flag('R')]
        Executando,

        [Flag('P')]
        SistemaModoConfiguracao
    }
}
