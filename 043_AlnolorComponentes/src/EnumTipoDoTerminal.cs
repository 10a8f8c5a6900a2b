/*
 * Two terminal kinds: ti400 is 0 and the default, ti500 is 1.
 */
namespace Alnolor.Componentes;

public enum EnumTipoDoTerminal
{
    ti400,
    ti500
}
