/*
 * Scale communication interface choices: Serial at zero, Ethernet at one.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumTipoInterfaceComunicacaoBalanca
    {
        Serial = 0,
        Ethernet = 1
    }
}
