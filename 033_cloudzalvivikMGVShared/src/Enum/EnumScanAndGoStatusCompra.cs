/*
 * Nine states; the first seven have explicit values 0 to 6 and TraducaoTag metadata.
 */
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumScanAndGoStatusCompra
    {
        [TraducaoTag(124367)]
        NaoIniciada = 0,
        [TraducaoTag(124368)]
        Iniciada = 1,
        [TraducaoTag(124369)]
        PagamentoPendente = 2,
        [TraducaoTag(124370)]
        Finalizada = 3,
        [TraducaoTag(124371)]
        Cancelada = 4,
        [TraducaoTag(124372)]
        PagamentoNegado = 5,
        [TraducaoTag(124373)]
        PagamentoAprovado = 6,
        /// <summary>
        /// AlteracaoPeso and SolicitacaoAjuda take implicit values 7 and 8, following the preceding
        /// 6, and carry no TraducaoTag.
        /// </summary>
        AlteracaoPeso,
        SolicitacaoAjuda
    }
}
