/*
 * Modbus byte order options, with SwapDesativado at zero meaning no swap.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumOrdemBytesModbus
    {
        SwapDesativado = 0,
        ByteSwap = 1,
        WordSwap = 2,
        DoubleWordSwap = 3
    }
}
