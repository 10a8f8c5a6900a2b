/*
 * Defines two file maintenance modes; DefaultValue names Completo, yet
 * default(EnumManutencaoArquivo) is Parcial, value zero.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    [DefaultValue(EnumManutencaoArquivo.Completo)]
    public enum EnumManutencaoArquivo
    {
        [TraducaoTag(1156)]
        [Description("ParcialXX")]
        Parcial,

        [TraducaoTag(1155)]
        [Description("CompletoXX")]
        Completo
    }
}
