/*
 * Five collection-log event kinds numbered 1 to 5, each with a TraducaoTag key and an accented
 * Portuguese Description. Zero names no member, so a default value matches none.
 */
namespace cloud.zalvivik.comuns.Enums
{
    using cloud.zalvivik.comuns.Attributes;
    using cloud.zalvivik.comuns.portable.Traducao;
    using System.ComponentModel;

    [System.Reflection.ObfuscationAttribute(Exclude = true, ApplyToMembers = true)]
    public enum EnumInformacaoLogDeColeta
    {
        /// <summary>
        /// Each key is 518 plus the value; Alteracao 1 gets 519 and CancelamentoAutomatico 5 gets
        /// 523.
        /// </summary>
        [TraducaoTag(519)]
        [Description("Alteração")]
        Alteracao = 1,

        [TraducaoTag(520)]
        [Description("Associação Manual")]
        AssociacaoManual = 2,

        [TraducaoTag(521)]
        [Description("Associação Automática")]
        AssociacaoAutomatica = 3,

        [TraducaoTag(522)]
        [Description("Cancelamento Manual")]
        CancelamentoManual = 4,

        [TraducaoTag(523)]
        [Description("Cancelamento Automático")]
        CancelamentoAutomatico = 5,
    }
}
