/*
 * Axle sensor direction: 'I' for Entrando at zero, 'O' for Saindo.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000SentidoCAXLE
    {
        [Flag('I')]
        Entrando = 0,

        [Flag('O')]
        Saindo
    }
}
