/*
 * Software component kinds on a scale: display firmware, scale board firmware, the scale
 * application, or Outros at 0.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoVersaoSoftware
    {
        [TraducaoTag(667)]
        Outros = 0,
        [TraducaoTag(668)]
        FirmwareDeDisplay = 1,
        [TraducaoTag(669)]
        FirmwareDePlacaBalanca = 2,
        [TraducaoTag(670)]
        AplicativoDaBalanca = 3
    }
}
