/*
 * Two states with implicit values: Comunicando 0, the default, and ProblemaComunicacao 1.
 */
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusIntegracaoSPAR
    {
        [Description("Comunicação OKxx")]
        Comunicando,
        [Description("Problema de Comunicacaoxx")]
        ProblemaComunicacao
    }
}
