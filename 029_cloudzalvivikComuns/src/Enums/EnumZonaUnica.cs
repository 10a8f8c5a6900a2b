/*
 * Lists three scale zones and a password option, each with display text and a TraducaoTag
 * translation key. Members take the implicit values 0 to 3.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumZonaUnica
    {
        [Description("Zona 1xx")]
        [TraducaoTag(TraducaoTags.EDZonaUnica_Balancas_Zona1)]
        Zona1,

        [Description("Zona 2xx")]
        [TraducaoTag(TraducaoTags.EDZonaUnica_Balancas_Zona2)]
        Zona2,

        [Description("Zona 3xx")]
        [TraducaoTag(TraducaoTags.EDZonaUnica_Balancas_Zona3)]
        Zona3,

        /// <summary>
        /// Senha's translation key sits under DadosVenda, while the three Zona keys sit under
        /// Balancas.
        /// </summary>
        [Description("Senhaxx")]
        [TraducaoTag(TraducaoTags.EDZonaUnica_DadosVenda_Senha)]
        Senha
    }
}
