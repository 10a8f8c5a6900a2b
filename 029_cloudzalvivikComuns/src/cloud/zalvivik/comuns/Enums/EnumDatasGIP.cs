/*
 * Defines four GIP date kinds with explicit values 70 to 73. Each member carries a translation tag
 * and a Portuguese description as attributes, and code can look either of them up.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumDatasGIP
    {
        [TraducaoTag(TraducaoCloudTags.GIP_DATA_CUBAGEM)]
        [Description("Data Cubagem")]
        DataCubagem = 70,

        [TraducaoTag(TraducaoCloudTags.GIP_DATA_INTEGRACAO)]
        [Description("Data Integração")]
        DataIntegracao = 71,

        [TraducaoTag(TraducaoCloudTags.GIP_DATA_GIP)]
        [Description("Data GIP")]
        DataGIP = 72,

        [TraducaoTag(TraducaoCloudTags.DATA_GIP_CLOUD)]
        [Description("Data GIP Cloud")]
        DataGIPCloud = 73
    }
}
