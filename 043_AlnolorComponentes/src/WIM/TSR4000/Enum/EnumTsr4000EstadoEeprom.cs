/*
 * EEPROM health states flagged '0', 'W' and '1', with Funcionando at zero.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTsr4000EstadoEeprom
    {
        [Flag('0')]
        Funcionando = 0,

        [Flag('W')]
        FuncionandoSemProtecaoEscrita,

        [Flag('1')]
        NaoFuncionando
    }
}
