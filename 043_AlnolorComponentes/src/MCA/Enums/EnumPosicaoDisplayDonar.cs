/*
 * Three display positions numbered 0 to 2, with DonarSemSemaforo at zero.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumPosicaoDisplayDonar
    {
        DonarSemSemaforo = 0,
        DonarInterno = 1,
        DonarExterno = 2
    }
}
