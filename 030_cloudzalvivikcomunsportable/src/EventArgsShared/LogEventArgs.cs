/*
 * Carries a log message or exception together with optional AssinaturaId and UnidadeNegocio
 * values, and MontaLog flattens them into one text line. The exception-only constructor leaves
 * Message null. Neither constructor sets LogdeErro, so it stays false unless assigned.
 */
using System;

namespace cloud.zalvivik.comuns.portable.EventArgsShared
{
    public class LogEventArgs : EventArgs
    {
        private Exception erro;

        private string message;

        private int assinaturaId;

        private int unidadeNegocio;

        private bool logdeErro;

        public LogEventArgs(
            Exception erro,
            int assinaturaId = 0,
            int unidadeNegocio = 0)
        {
            Erro = erro;
            UnidadeNegocio = unidadeNegocio;
            AssinaturaId = assinaturaId;
        }

        public LogEventArgs(
            string msg,
            int assinaturaId = 0,
            int unidadeNegocio = 0,
            Exception erro = null)
        {
            Message = msg;
            UnidadeNegocio = unidadeNegocio;
            AssinaturaId = assinaturaId;
            Erro = erro;
        }

        public Exception Erro { get => erro; set => erro = value; }

        public string Message { get => message; set => message = value; }

        public int AssinaturaId { get => assinaturaId; set => assinaturaId = value; }

        public int UnidadeNegocio { get => unidadeNegocio; set => unidadeNegocio = value; }

        public bool LogdeErro { get => logdeErro; set => logdeErro = value; }

        /// <summary>
        /// Ids at zero or below count as absent and print nothing, but all three double-space
        /// separators are kept. For example, Message "falha", AssinaturaId 7, UnidadeNegocio 0 and
        /// no exception give "falha  AssinaturaId:7    ", ending in four spaces. A null Message or
        /// Erro is concatenated as empty text.
        /// </summary>
        public string MontaLog()
        {
            string auid = string.Empty;

            if (AssinaturaId > 0)
            {
                auid = string.Format("AssinaturaId:{0}", AssinaturaId);
            }

            string qid = string.Empty;

            if (UnidadeNegocio > 0)
            {
                qid = string.Format("UnidadeNegocio:{0}", UnidadeNegocio);
            }

            return Message + "  " + auid + "  " + qid + "  " + Erro?.ToString();

        }

    }
}
