using cloud.zalvivik.comuns.portable.Traducao;

using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Missing-document reasons in a SPAR analysis. Outros is 999 so that new codes can be added
    /// below it.
    /// </summary>
    public enum EnumCodigosPendenciaDocumentoAnaliseSpar
    {
        [Description("Falta informações do Condutor")]
        [TraducaoTag(283)]   // Falta informações de CNH
        CNH = 1,
        [Description("Falta informações do Veiculo")]
        [TraducaoTag(284)]   // Falta informações de Veiculo
        Veiculo = 2,
        /// <summary>
        /// The inline comment says "Condutor", but the Description text refers to weighing; the
        /// Description is the fallback shown on screen.
        /// </summary>
        [Description("Falta informações Pesagem")]
        [TraducaoTag(285)]   // Falta informações de Condutor
        Condutor = 3,
        [Description("Outros")]
        [TraducaoTag(286)]   // Outros
        Outros = 999,
    }
}
