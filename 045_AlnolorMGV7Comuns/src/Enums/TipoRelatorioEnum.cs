/*
 * Report kinds numbered 1 to 4, with Relatorio at 3 and Comercial at 4; 0 is unnamed.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum TipoRelatorioEnum
    {
        Tabular = 1,
        Grafico = 2,
        Relatorio,
        Comercial
    }
}
