/*
 * Communication send options, each member with Description and TraducaoTag metadata, and a
 * TraducaoTag on the type itself.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [TraducaoTag(1300)]
    [System.Serializable()]
    public enum EnumOpcoesComunicacao
    {
        [Description("Não Enviar")]
        [TraducaoTag(1301)]
        NaoEnviar = 0,

        [Description("Completa")]
        [TraducaoTag(1302)]
        Completa = 1,

        [Description("Alterados")]
        [TraducaoTag(1303)]
        Alterados = 2,

        /// <summary>
        /// Values 0 to 2 share names and numbers with EnumOpcaoCargaPersonalizada; Personalizada
        /// (3) has no counterpart there.
        /// </summary>
        [Description("Personalizada")]
        [TraducaoTag(1305)]
        Personalizada = 3
    }
}
