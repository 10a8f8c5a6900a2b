/*
 * Lists supervision release modes with the values 1, 2 and 4. No member is 0, so
 * default(EnumTipoControleSupervisao) is unnamed, and DefaultValue points to LiberacaoGeral (1).
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(EnumTipoControleSupervisao.LiberacaoGeral)]
    public enum EnumTipoControleSupervisao
    {
        [TraducaoTagAttribute(129)]
        [Description("Liberação geralXX")]
        LiberacaoGeral = 1,
        [TraducaoTag(130)]
        [Description("Liberação por SenhaXX")]
        LiberacaoPorSenha = 2,
        /// <summary>
        /// SupervisaoAutomatica is set to 4, which leaves 3 unnamed between it and
        /// LiberacaoPorSenha.
        /// </summary>
        [TraducaoTag(125155)]
        [Description("Supervisão AutomáticaXX")]
        SupervisaoAutomatica = 4
    }
}
