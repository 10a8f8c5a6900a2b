/*
 * Four kinds, 1 to 4, each with a Description and a TraducaoTag. Since none is 0,
 * default(EnumTipoAutuacao) names no member.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoAutuacao
    {
        [Description("Excesso de Peso"), TraducaoTag(298)]
        ExcessoPeso = 1,

        [Description("Fuga"), TraducaoTag(299)]
        Fuga = 2,

        [Description("Excesso de Altura"), TraducaoTag(300)]
        ExcessoAltura = 3,

        [Description("Excesso de Velocidade"), TraducaoTag(301)]
        ExcessoVelocidade = 4
    }
}
