/*
 * User deactivation mode, manual (1) or automatic (2), each with a Description and a TraducaoTag.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoDesativacaoUsuario
    {
        [Description("Manual")]
        [TraducaoTag(8097)]
        Manual = 1,
        [Description("Automático")]
        [TraducaoTag(6643)]
        Automatico = 2
    }
}
