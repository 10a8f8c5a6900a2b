/*
 * Approval outcomes for OCR validation of a ticket, each with a TraducaoTag key and a Description
 * text. Values are explicit and not in declaration order: FALHA_TIMEOUT = 303721 is listed late
 * but lies below PENDENTE_DE_APROVACAO = 303726, and NAO_EXISTEM_CONTEINERES_ASSOCIADOS_AO_TICKET
 * = 306849 stands apart from the 3037xx and 3038xx run.
 */
using cloud.zalvivik.comuns.portable.Traducao;
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// An integer cast to this type maps to a member only by these numbers, so renaming a member
    /// leaves existing integers valid while changing a number changes or breaks which member they
    /// map to.
    /// </summary>
    public enum EnumResultadoAprovacao
    {
        /// <summary>Pendente de aprovação</summary>
        [TraducaoTag(406)]
        [Description("Pendente de aprovaçãoXX")]
        PENDENTE_DE_APROVACAO = 303726,

        /// <summary>Aprovado</summary>
        [TraducaoTag(407)]
        [Description("AprovadoXX")]
        APROVADO = 303727,

        /// <summary>Reprovado</summary>
        [TraducaoTag(408)]
        [Description("ReprovadoXX")]
        REPROVADO = 303728,

        /// <summary>Aprovação falhou</summary>
        [TraducaoTag(410)]
        [Description("Aprovação falhouXX")]
        APROVACAO_FALHOU = 303729,

        /// <summary>O programa não está habilitado para validar OCR</summary>
        [TraducaoTag(411)]
        [Description("O programa não está habilitado para validar OCRXX")]
        O_PROGRAMA_NAO_ESTA_HABILITADO_PARA_VALIDAR_OCR = 303743,

        /// <summary>Aprovado manualmente</summary>
        [TraducaoTag(412)]
        [Description("Aprovado manualmenteXX")]
        APROVADO_MANUALMENTE = 303824,

        /// <summary>Falha (timeout)</summary>
        [TraducaoTag(413)]
        [Description("Falha timeoutXX")]
        FALHA_TIMEOUT = 303721,

        /// <summary>Não existem contêineres associados ao ticket</summary>
        [TraducaoTag(414)]
        [Description("Não existem contêineres associados ao ticketXX")]
        NAO_EXISTEM_CONTEINERES_ASSOCIADOS_AO_TICKET = 306849 
    }
}
