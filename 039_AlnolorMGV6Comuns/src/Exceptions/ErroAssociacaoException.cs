using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando acontecer algum erro durante uma associação.
    /// </summary>
    public class ErroAssociacaoException : ValidacaoException
    {

        #region Construtores

        /// <summary>
        /// Construtor para a exceção <see cref="ErroAssociacaoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ErroAssociacaoException(string codigo)
            : base(codigo)
        {

        }

        /// <summary>
        /// Construtor para a exceção <see cref="ErroAssociacaoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="innerException">Exceção original.</param>
        public ErroAssociacaoException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
        #endregion
    }
}
