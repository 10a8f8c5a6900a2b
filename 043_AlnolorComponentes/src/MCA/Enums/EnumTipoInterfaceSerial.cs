/*
 * Serial line standards RS232, RS485, RS422 and LoopCorrente, numbered 0 to 3.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumTipoInterfaceSerial
    {
        RS232 = 0,
        RS485 = 1,
        RS422 = 2,
        LoopCorrente = 3
    }
}
