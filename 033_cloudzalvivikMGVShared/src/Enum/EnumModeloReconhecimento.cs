/*
 * Lists three recognition model choices, each with a display Description and a TraducaoTag key.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// FISHER is implicitly 0, so this DefaultValue metadata and default(T) agree.
    /// </summary>
    [DefaultValue(EnumModeloReconhecimento.FISHER)]
    public enum EnumModeloReconhecimento
    {
        [Description("Fisher")]
        [TraducaoTag(123227)]
        FISHER,
        [Description("Eigen")]
        [TraducaoTag(123228)]
        EIGEN,
        [Description("LBPH")]
        [TraducaoTag(123229)]
        LBPH
    }
}
