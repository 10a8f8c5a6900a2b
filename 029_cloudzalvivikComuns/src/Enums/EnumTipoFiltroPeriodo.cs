/*
 * Period filter: all (1) or interval (2), with lowercase Description keys.
 */
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoFiltroPeriodo
    {
        [Description("todos")]
        Todos = 1,

        [Description("intervalo")]
        Intervalo = 2
    }
}
