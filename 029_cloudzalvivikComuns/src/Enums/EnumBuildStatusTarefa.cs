/*
 * Per-task build states. Unlike the overall status, 0 here is Executando, so a default value reads
 * as running. All three members share translation tag 4943.
 */
using cloud.zalvivik.comuns.portable.Traducao;

using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumBuildStatusTarefa
    {
        [TraducaoTagAttribute(4943)]
        [Description("Executando")]
        Executando = 0,
        [TraducaoTagAttribute(4943)]
        [Description("Concluida")]
        Concluida = 1,
        [TraducaoTagAttribute(4943)]
        [Description("Falha")]
        Falha = 2
    }
}
