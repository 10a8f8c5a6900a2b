/*
 * Four commands from -1 to 2, each with a TraducaoTag; default(T) is NenhumaAcao (0), not
 * Desconhecido (-1).
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoComandoCancela
    {
        [TraducaoTag(124356)]
        Desconhecido = -1,
        [TraducaoTag(124357)]
        NenhumaAcao = 0,
        [TraducaoTag(124358)]
        AbrirCancela = 1,
        [TraducaoTag(124359)]
        FecharCancela = 2
    }
}
