/*
 * Offender kind, carrier (1) or shipper (2), each with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoInfrator
    {
        [Description("Transportador")]
        [TraducaoTag(180)]
        Transportador = 1,
        [Description("Embarcador")]
        [TraducaoTag(181)]
        Embarcador = 2
    }
}
