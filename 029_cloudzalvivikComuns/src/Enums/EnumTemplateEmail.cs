/*
 * One template, value 0, tagged with TraducaoTag and TipoProduto(EnumTipoProduto.MGVNuvem).
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTemplateEmail
    {
        [TraducaoTag(84576), Attributes.TipoProduto(EnumTipoProduto.MGVNuvem)]
        MGV_GerenciadoresModulos_AlertaAtencaoCritico,
    }
}
