/*
 * Two output modes: Desligado at zero and SaidaGenerica at one.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumSaidaGenericaSimples
    {
        Desligado = 0,
        SaidaGenerica = 1,
    }
}
