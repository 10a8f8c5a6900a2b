/*
 * Report layouts, Tabular (1) or Grafico (2); zero matches no member.
 */
namespace Alnolor.MGV6.Comuns.Enums
{
    public enum TipoRelatorioEnum
    {
        Tabular = 1,
        Grafico = 2,
    }
}
