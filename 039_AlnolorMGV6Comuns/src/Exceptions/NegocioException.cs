using System;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Classe base das exceções que identificam erros de negócio.
    /// </summary>
    public class NegocioException : ApplicationException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="NegocioException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public NegocioException(string codigo)
            : base(codigo)
        {
        }

        /// <summary>
        /// Keeps the original failure as InnerException, with the code as the message.
        /// </summary>
        public NegocioException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {

        }
    }
}
