/*
 * Speed flags with Ok at zero, marked by a space. U, M, O, X and V mark values 1 to 5.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000VelocidadeFlag
    {
        [Flag(' ')]
        Ok = 0,

        [Flag('U')]
        VelocidadeBaixa,

        [Flag('M')]
        ProximoVelocidadeMarginal,

        [Flag('O')]
        AcimaVelocidade,

        [Flag('X')]
        VelocidadeRestrita,

        [Flag('V')]
        VariacaoVelocidadeAcima
    }
}
