/*
 * Encryption options, each tied to one EnumTipoApp mode through TipoAppAtributte and optionally
 * marked exempt with IsentoCriptografia(true); members without that attribute carry no exemption
 * flag at all.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoCriptografia
    {
        /// <summary>
        /// The only ModoCentralLoja member marked exempt; Alnolor, Brarito and SYVITIX lack the
        /// attribute.
        /// </summary>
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

        /// <summary>
        /// GarveDex and Zalvenex are the ModoCentral members; both are also exempt from the
        /// criptografia check.
        /// </summary>
        [TraducaoTag(115681)]
        [Description("GarveDex")]
        [TipoAppAtributte(EnumTipoApp.ModoCentral)]
        [IsentoCriptografia(true)]
        GarveDex = 4,

        /// <summary>
        /// Its Description, "Rede Varejista", differs from the member name, so text read from
        /// Description won't match ToString().
        /// </summary>
        [TraducaoTag(115742)]
        [Description("Rede Varejista")]
        [TipoAppAtributte(EnumTipoApp.ModoCentral)]
        [IsentoCriptografia(true)]
        Zalvenex = 5
    }
}
