/*
 * Port connection states numbered 0 to 3, with Deconectado at zero.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumEstadoPorta
    {
        Deconectado = 0,
        Conectando = 1,
        Conectado = 2,
        LinkOff = 3
    }
}
