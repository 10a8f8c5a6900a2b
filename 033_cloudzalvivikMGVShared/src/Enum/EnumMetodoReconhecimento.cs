/*
 * Defines two recognition methods, continuous and on request; Continuo is zero and so the default
 * value.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumMetodoReconhecimento
    {
        [Description("Contínuo")]
        [TraducaoTag(123469)]
        Continuo,

        [Description("Solicitação")]
        [TraducaoTag(123470)]
        Solicitacao
    }
}
