/*
 * Identifies the applications a monitoring item can belong to, and each one carries a translation
 * tag. The values are explicit and sparse (0, 4, 6, 7, 8, 10, 11, 12), so a member is defined by
 * its number, not by where it is declared.
 */
using cloud.zalvivik.comuns.Attributes;

using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumAplicativoItemMonitoramento
    {
        [TraducaoTagAttribute(6692)]
        FenleLor = 0,
        [TraducaoTagAttribute(6694)]
        MGV = 4,
        [TraducaoTagAttribute(6695)]
        Guardian = 6,
        [TraducaoTagAttribute(6697)]
        Industria = 10,
        [TraducaoTagAttribute(6698)]
        SPAR = 11,
        /// <summary>
        /// MWS (7) is declared after SPAR (11). Reordering these lines changes nothing, but
        /// changing a number changes which member an integer maps to.
        /// </summary>
        [TraducaoTagAttribute(6696)]
        MWS = 7,
        [TraducaoTagAttribute(6699)]
        GIP=12,
        [TraducaoTagAttribute(8737)]
        MIT = 8
    }
}
