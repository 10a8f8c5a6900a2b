/*
 * Entry and exit directions for two scales, numbered 0 to 3.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000Sentido
    {
        EntradaBalancaUm,
        SaidaBalancaUm,
        EntradaBalancaDois,
        SaidaBalancaDois
    }
}
