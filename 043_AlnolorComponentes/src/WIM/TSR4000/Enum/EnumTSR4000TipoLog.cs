/*
 * Log levels start at 1, so a default zero value matches no level.
 */
namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000TipoLog
    {
        Debug=1,
        Informacao,
        Erro
    }
}
