using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando não for possível associar uma imagem a uma balança.
    /// </summary>
    public class ImpossivelAssociarImagemABalancaException : ValidacaoException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="ImpossivelAssociarImagemABalancaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ImpossivelAssociarImagemABalancaException(string codigo)
            : base(codigo)
        {
        }

        /// <summary>
        /// Construtor para a exceção <see cref="ImpossivelAssociarImagemABalancaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="innerException">Exceção original.</param>
        public ImpossivelAssociarImagemABalancaException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
    }
}
