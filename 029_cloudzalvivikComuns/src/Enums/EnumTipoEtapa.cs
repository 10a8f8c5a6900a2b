/*
 * Process stages, each with a translation tag.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// No member has an explicit value, so EtapaAjusteIndicacao is 0 and EtapaMontagem is 5.
    /// Reordering the members changes their values.
    /// </summary>
    public enum EnumTipoEtapa
    {
        [TraducaoTag(7975)]
        EtapaAjusteIndicacao,

        [TraducaoTag(7976)]
        EtapaTesteEspecifico,

        [TraducaoTag(7977)]
        EtapaProgramasEspecificos,

        [TraducaoTag(7978)]
        EtapaApontamento,

        [TraducaoTag(7979)]
        EtapaTesteExterno,

        [TraducaoTag(7980)]
        EtapaMontagem
    }
}
