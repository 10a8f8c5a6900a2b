/*
 * Only Grama carries a translation tag, while Mililitros and Unidade have just a Description unit
 * symbol.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumUnidadeMedida
    {
        [TraducaoTagAttribute(391)]
        [Description("g")]
        Grama = 0,
        [Description("ml")]
        Mililitros = 1,
        [Description("un")]
        Unidade = 2

    }
}
