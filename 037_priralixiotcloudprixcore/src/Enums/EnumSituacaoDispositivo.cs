/*
 * Device states, each tagged with a numeric translation key for localized text.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace priralix.iot.cloud.prix.core.Enums
{
    public enum EnumSituacaoDispositivo
    {
        /// <summary>
        /// Zero makes Desconhecido the default for an unset value.
        /// </summary>
        [TraducaoTag(84383)]
        Desconhecido = 0,
        [TraducaoTag(84384)]
        Atualizado,
        [TraducaoTag(84385)]
        Desatualizado,
        [TraducaoTag(84386)]
        Falha,
        [TraducaoTag(84387)]
        Desativado,
    }
}
