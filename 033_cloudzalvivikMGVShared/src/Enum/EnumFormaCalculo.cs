/*
 * Lists calculation forms, numbered 1 to 4 with no zero member. Each description repeats its
 * member name.
 */
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum;
public enum EnumFormaCalculo
{
    [Description("UnidadeEntidade")]
    UnidadeEntidade = 1,

    [Description("UnidadeMemoriaPorEntidade")]
    UnidadeMemoriaPorEntidade = 2,

    [Description("UnidadeMemoriaPorLinhaEntidade")]
    UnidadeMemoriaPorLinhaEntidade = 3,

    [Description("Slots")]
    Slots = 4
}
