/*
 * Recognition mode (off, voice or image) with Description and TraducaoTag. Desligado is 0, so
 * default(T) means off.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoReconhecimento
    {
        [Description("Desligado"), TraducaoTag(123471)]
        Desligado = 0,

        [Description("Voz"), TraducaoTag(123472)]
        Voz = 1,

        [Description("Imagem"), TraducaoTag(123473)]
        Imagem = 2
    }
}
