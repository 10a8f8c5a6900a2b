/*
 * Five states numbered 0 to 4, each with a TraducaoTag.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoStatusCancela
    {
        /// <summary>
        /// Only Aberta, Fechada and EmErro carry ScanAndGoSimulador; EmCurso and Indefinido do not.
        /// </summary>
        [ScanAndGoSimulador]
        [TraducaoTag(124311)]
        Aberta = 0,
        [ScanAndGoSimulador]
        [TraducaoTag(124312)]
        Fechada = 1,
        [TraducaoTag(124313)]
        EmCurso = 2,
        [ScanAndGoSimulador]
        [TraducaoTag(124314)]
        EmErro = 3,
        [TraducaoTag(124315)]
        Indefinido = 4
    }
}
