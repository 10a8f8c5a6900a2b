using cloud.zalvivik.comuns.portable.Traducao;
using System;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Enum de Status da Requisição Api Rest
    /// </summary>
    public enum EnumStatusRequisicoesApiRest
    {
        [Description("Todos")]
        [TraducaoTag(717)]
        Todos = 0,

        [Description("Pendente")]
        [TraducaoTag(718)]
        Pendente = 313497,

        [Description("Em processamento Guardian")]
        [TraducaoTag(719)]
        EmProcessamentoGuardian = 313498,

        [Description("Falha")]
        [TraducaoTag(720)]
        Falha = 313499,

        [Description("Sucesso")]
        [TraducaoTag(721)]
        Sucesso = 313500
    }
}
