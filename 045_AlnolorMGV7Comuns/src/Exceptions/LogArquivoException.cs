/*
 * Application exception for log-file errors that keeps the log path in a settable
 * CaminhoArquivoLog. Both constructors take the code and path, and one also wraps an inner
 * exception.
 */
using System;


namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class LogArquivoException : System.ApplicationException
    {
        private string FCaminhoArquivoLog;

        public string CaminhoArquivoLog
        {
            get { return FCaminhoArquivoLog; }
            set { FCaminhoArquivoLog = value; }
        }
        public LogArquivoException(string codigo, string caminho)
            : base(codigo)
        {
            CaminhoArquivoLog = caminho;
        }

        public LogArquivoException(string codigo, string caminho, Exception innerException)
            : base(codigo, innerException)
        {
            CaminhoArquivoLog = caminho;
        }

    }
}
