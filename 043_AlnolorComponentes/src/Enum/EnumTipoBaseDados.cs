/*
 * Two database kinds: SqlServer is 0 and the default, Sqlite is 1.
 */
namespace Alnolor.Componentes.Enum;

public enum EnumTipoBaseDados
{
    SqlServer,
    Sqlite
}
