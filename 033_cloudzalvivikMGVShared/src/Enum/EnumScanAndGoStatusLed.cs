/*
 * Five LED states numbered 0 to 4, each with a TraducaoTag; Desconhecido (0) is default(T).
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoStatusLed
    {
        [TraducaoTag(124316)]
        Desconhecido = 0,
        /// <summary>
        /// Every member except Desconhecido carries ScanAndGoSimulador.
        /// </summary>
        [ScanAndGoSimulador]
        [TraducaoTag(124317)]
        Background = 1,
        [ScanAndGoSimulador]
        [TraducaoTag(124318)]
        CorPrimaria = 2,
        [ScanAndGoSimulador]
        [TraducaoTag(124319)]
        Piscando = 3,
        [ScanAndGoSimulador]
        [TraducaoTag(124378)]
        ExecutandoAnimacao = 4
    }
}
