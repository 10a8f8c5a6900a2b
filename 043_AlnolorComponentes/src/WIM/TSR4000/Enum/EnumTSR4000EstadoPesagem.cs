/*
 * Weighing states, each mapped to one Flag character. The member values count implicitly from 0 to
 * 7 in declaration order, so reordering members changes their numbers but not their letters.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoPesagem
    {
        [Flag('S')]
        SistemaModoEspera,

        [Flag('R')]
        SistemaProntoPesagem,

        [Flag('W')]
        SistemaPesandoTrem,

        [Flag('C')]
        SistemaModoCalibracao,

        [Flag('N')]
        SistemaRodandoDiagnosticosNoModoEspera,

        [Flag('D')]
        SistemaRodandoDiagnosticosNoModoProntoPesagem,

        [Flag('P')]
        TremPassandoNoModoEspera,

        [Flag('Q')]
        TremPassandoNoModoProntoPesagem
    }
}
