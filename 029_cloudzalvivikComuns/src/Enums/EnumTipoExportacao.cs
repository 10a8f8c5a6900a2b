/*
 * Export modes: all is 1, without break is 2 and with break is 3.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoExportacao
    {
        Todos = 1,
        SemQuebra = 2,
        ComQuebra = 3
    }
}
