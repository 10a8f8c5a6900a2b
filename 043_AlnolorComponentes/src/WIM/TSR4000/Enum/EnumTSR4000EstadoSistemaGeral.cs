/*
 * Overall health states whose flags mix digits and letters, with '-' marking TesteDesabilitado.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000EstadoSistemaGeral
    {
        [Flag('0')]
        Funcionando,

        [Flag('M')]
        FuncionamentoMarginal,

        [Flag('1')]
        NaoFuncionando,

        [Flag('-')]
        TesteDesabilitado
    }
}
