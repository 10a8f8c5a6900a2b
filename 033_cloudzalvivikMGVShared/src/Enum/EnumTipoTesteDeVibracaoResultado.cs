/*
 * Outcome of a vibration test: pending, approved or rejected. Pendente is 0 and therefore
 * default(T).
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoTesteDeVibracaoResultado
    {
        [TraducaoTag(5025)]
        Pendente = 0,
        [TraducaoTag(5026)]
        Aprovado = 1,
        [TraducaoTag(5027)]
        Reprovado = 2
    }
}
