/*
 * Severity levels from Baixa to Impeditivo, valued 10 to 40 in steps of ten, each with a
 * translation key. Unlike EnumCriticidadeRecursoProduto, no member is 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums.FenleLorHealth
{
    public enum EnumGravidade
    {
        [TraducaoTag(TraducaoTags.Health_Gravidade_Baixa)]
        Baixa = 10,

        [TraducaoTag(TraducaoTags.Health_Gravidade_Media)]
        Media = 20,

        [TraducaoTag(TraducaoTags.Health_Gravidade_Alta)]
        Alta = 30,

        [TraducaoTag(TraducaoTags.Health_Gravidade_Impeditivo)]
        Impeditivo = 40,
    }
}
