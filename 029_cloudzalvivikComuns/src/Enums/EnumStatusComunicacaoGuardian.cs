using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumStatusComunicacaoGuardian
    {
        [Description("Todos"), TraducaoTag(232)]
        Todos = 0,

        [Description("Em processamento Guardian"), TraducaoTag(267)]
        EmProcessamentoGuardian = 1,

        /// <summary>
        /// The Description text and the member name differ here: Sincronizado shows Pendente, while
        /// the text Sincronizado belongs to SincronizadoNovo at 7.
        /// </summary>
        [Description("Pendente"), TraducaoTag(265)]
        Sincronizado = 2,

        [Description("Em análise"), TraducaoTag(298)]
        EmAnalise = 3,

        [Description("Falha de comando"), TraducaoTag(429)]
        FalhaComando = 4,

        [Description("Falha de sincronismo"), TraducaoTag(430)]
        FalhaSincronismo = 5,

        [Description("Disponível"), TraducaoTag(620)]
        Disponivel = 6,

        [Description("Sincronizado"), TraducaoTag(621)]
        SincronizadoNovo = 7
    }
}
