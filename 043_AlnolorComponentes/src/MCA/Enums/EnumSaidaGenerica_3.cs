/*
 * Same first two output modes, with AlimentacaoLenta added at 2.
 */
namespace Alnolor.Componentes.MCA.Enums
{
    public enum EnumSaidaGenerica_3
    {
        Desligado = 0,
        SaidaGenerica = 1,
        AlimentacaoLenta = 2,
    }
}
