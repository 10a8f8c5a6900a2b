/*
 * LED commands numbered -1 to 6, each with a TraducaoTag; default(T) is NenhumaAcao (0).
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoComandoLed
    {
        /// <summary>
        /// Desconhecido and NenhumaAcao use the same TraducaoTag values as in
        /// EnumScanAndGoComandoCancela.
        /// </summary>
        [TraducaoTag(124356)]
        Desconhecido = -1,
        [TraducaoTag(124357)]
        NenhumaAcao = 0,
        [TraducaoTag(124360)]
        AplicarCorBackground = 1,
        [TraducaoTag(124361)]
        AplicarCorPrincipal = 2,
        [TraducaoTag(124362)]
        Temporizado = 3,
        [TraducaoTag(124363)]
        Piscar = 4,
        [TraducaoTag(124364)]
        PiscarIndefinido = 5,
        /// <summary>
        /// Only this member carries ScanAndGoAnimacao.
        /// </summary>
        [TraducaoTag(124377)]
        [ScanAndGoAnimacao]
        AnimacaoCancelaAberta = 6
    }
}
