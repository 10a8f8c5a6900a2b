/*
 * States of a barrier, each with a display text; the values count up from 0, so Desligada is both
 * 0 and the default of an unset field.
 */
using System.ComponentModel;

namespace cloud.zalvivik.Guardian.Shared
{
    public enum StatusCancela
    {
        [Description("Desligada")]
        Desligada,
        [Description("Aberta")]
        Aberta,
        [Description("Fechada")]
        Fechada,
        [Description("Abrindo")]
        Abrindo,
        [Description("Fechando")]
        Fechando,
        [Description("Falha na cancela")]
        FalhaCancela,

        /// <summary>
        /// These three failures, together with FalhaCancela, match the per-barrier alerts in
        /// EnumMsgsAlertas.
        /// </summary>
        [Description("Falha sensor obstruído")]
        FalhaSensorObstruido,
        [Description("Curso não solicitado")]
        FalhaEmCursoNaoSolicitado,
        [Description("Aguardando tempo mínimo")]
        FalhaAguardandoTempoMinimo
    }
}
