/*
 * Describes why handling a feedback failed: the reason as an enum value and, when an exception
 * caused the failure, that exception.
 */
using System;

namespace Alnolor.MGV7.Negocio.Lmp
{
    public enum MotivoFalhaFeedbackEnum
    {
        FeedbackNaoRecebido,
        ExcecaoAoTratarFeedback,
        FeedbackNãoEncontradoTabela
    }

    public class MotivoFalhaFeedback
    {
        public MotivoFalhaFeedbackEnum Motivo { get; set; }

        public Exception Excecao { get; set; }

        public MotivoFalhaFeedback(MotivoFalhaFeedbackEnum motivo)
        {
            Motivo = motivo;
        }

        /// <summary>
        /// Used when the failure comes from an exception; the one-argument constructor leaves
        /// Excecao null.
        /// </summary>
        public MotivoFalhaFeedback(MotivoFalhaFeedbackEnum motivo, Exception erro)
        {
            Motivo = motivo;
            Excecao = erro;
        }
    }
}
