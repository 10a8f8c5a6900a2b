using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    ///     Situação da transação no momento da geração do arquivo de transação de balança (PR05).
    /// </summary>
    public enum EnumSituacaoTransacaoBalanca
    {
        /// <summary>
        /// Values are not in order: 69, 66, 86, 71 and 68.
        /// </summary>
        [TraducaoTag(1218)]
        Embalada = 69,
        [TraducaoTag(1219)]
        Comercializada = 66,
        [TraducaoTag(1220)]
        Vencida = 86,
        [TraducaoTag(1221)]
        DescarteGenerico = 71,
        [TraducaoTag(1222)]
        DescarteVencido = 68,
    }
}
