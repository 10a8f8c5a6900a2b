using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando ocorrer um erro no arquivo de log.
    /// </summary>
    [Serializable()]
    public class LogArquivoException : ApplicationException
    {
        /// <summary>
        /// The log path is kept outside the message so a handler can report which log failed.
        /// </summary>
        private string FCaminhoArquivoLog;
        public string CaminhoArquivoLog
        {
            get { return FCaminhoArquivoLog; }
            set { FCaminhoArquivoLog = value; }
        }

        /// <summary>
        /// Construtor para a exceção <see cref="LogArquivoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="caminho">Caminho do arquivo de log.</param>
        public LogArquivoException(string codigo, string caminho)
            : base(codigo)
        {
            // Stored without checks; null is kept as is.
            CaminhoArquivoLog = caminho;
        }

        /// <summary>
        /// Construtor para a exceção <see cref="LogArquivoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="caminho">Caminho do arquivo de log.</param>
        /// <param name="innerException">Exceção original.</param>
        public LogArquivoException(string codigo, string caminho, Exception innerException)
            : base(codigo, innerException)
        {
            // Same as above, plus the inner exception is preserved as InnerException.
            CaminhoArquivoLog = caminho;
        }
    }
}
