/*
 * Three modes, each with a TraducaoTag and a Description: Desligado 0 as the default,
 * PorSolicitacao 1 and Automatico 2.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoBloqueioChave
    {
        [TraducaoTag(6648), Description("Desligado")]
        Desligado = 0,

        [TraducaoTag(6642), Description("Por solicitação")]
        PorSolicitacao = 1,

        [TraducaoTag(6643), Description("Automático")]
        Automatico = 2
    }
}
