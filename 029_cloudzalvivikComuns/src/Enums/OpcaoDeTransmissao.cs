/*
 * Transmission options: full load, changed items only, or firmware update. Each has display text
 * and a TraducaoTag key, and values start at 1, so default(OpcaoDeTransmissao), which is 0,
 * matches no member.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    public enum OpcaoDeTransmissao
    {
        [Description("Carga completaXX")]
        [TraducaoTag(TraducaoTags.Programacao_OpcaoTransmissao_CargaCompleta)]
        CargaCompleta = 1,

        [Description("Carga de alteradosXX")]
        [TraducaoTag(TraducaoTags.Programacao_OpcaoTransmissao_CargaDeAlterados)]
        CargaDeAlterados = 2,

        [Description("Carga de atualização de firmwareXX")]
        [TraducaoTag(TraducaoTags.Programacao_OpcaoTransmissao_CargaAttFirmware)]
        CargaAttFirmware = 3,
    }
}
