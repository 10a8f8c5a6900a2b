/*
 * GS1 barcode layouts carrying a date, a weight or unit, or both. Each Description repeats its
 * member name exactly.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoGS1
    {
        [TraducaoTag(226)]
        [Description("EAN_DATA")]
        EAN_DATA = 0,
        [TraducaoTag(227)]
        [Description("EAN_PESO_OU_UNIDADE")]
        EAN_PESO_OU_UNIDADE = 1,
        [TraducaoTag(228)]
        [Description("EAN_DATA_PESO_OU_UNIDADE")]
        EAN_DATA_PESO_OU_UNIDADE = 2
    }
}
