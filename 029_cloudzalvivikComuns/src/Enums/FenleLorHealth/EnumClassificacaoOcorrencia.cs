/*
 * Classifies an occurrence as a stopped service, an exception or a processing queue. Values are
 * spaced by ten, and each member has a TraducaoTag key.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums.FenleLorHealth
{
    public enum EnumClassificacaoOcorrencia
    {
        [TraducaoTag(TraducaoTags.Health_ClassificacaoOcorrencia_ServicoParado)]
        ServicoParado = 10,

        [TraducaoTag(TraducaoTags.Health_ClassificacaoOcorrencia_Exception)]
        Exception = 20,

        [TraducaoTag(TraducaoTags.Health_ClassificacaoOcorrencia_FilaProcessamento)]
        FilaProcessamento = 30,
    }
}
