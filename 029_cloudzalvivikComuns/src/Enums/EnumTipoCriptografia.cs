using System.ComponentModel;
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// NaoUtiliza, GarveDex and Zalvenex are marked IsentoCriptografia. The first four members are
    /// tied to ModoCentralLoja and the last two to ModoCentral.
    /// </summary>
    public enum EnumTipoCriptografia
    {
        [TraducaoTag(115209)]
        [Description("NaoUtiliza")]
        [TipoAppAtributte(EnumTipoApp.ModoCentralLoja)]
        [IsentoCriptografia(true)]
        NaoUtiliza = 0,
        
        [TraducaoTag(115211)]
        [Description("Alnolor")]
        [TipoAppAtributte(EnumTipoApp.ModoCentralLoja)]
        Alnolor = 1,

        [TraducaoTag(115210)]
        [Description("Brarito")]
        [TipoAppAtributte(EnumTipoApp.ModoCentralLoja)]
        Brarito = 2,
        [TraducaoTag(115212)]
        [Description("SYVITIX")]
        [TipoAppAtributte(EnumTipoApp.ModoCentralLoja)]
        SYVITIX = 3,
        [TraducaoTag(115681)]
        [Description("GarveDex")]
        [TipoAppAtributte(EnumTipoApp.ModoCentral)]
        [IsentoCriptografia(true)]
        GarveDex = 4,
        /// <summary>
        /// The Description text differs from the member name, so a lookup by description won't find
        /// "Zalvenex".
        /// </summary>
        [TraducaoTag(115742)]
        [Description("Êxito")]
        [TipoAppAtributte(EnumTipoApp.ModoCentral)]
        [IsentoCriptografia(true)]
        Zalvenex=5    
    }
}
