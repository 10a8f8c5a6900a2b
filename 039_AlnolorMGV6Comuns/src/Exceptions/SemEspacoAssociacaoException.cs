using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando não houver espaço para uma associação.
    /// </summary>
    public class SemEspacoAssociacaoException : ValidacaoException
    {

        #region Construtores

        /// <summary>
        /// Construtor para a exceção <see cref="SemEspacoAssociacaoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public SemEspacoAssociacaoException(string codigo)
            : base(codigo)
        {

        }

        /// <summary>
        /// Construtor para a exceção <see cref="SemEspacoAssociacaoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="innerException">Exceção original.</param>
        public SemEspacoAssociacaoException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
        #endregion
    }
}
