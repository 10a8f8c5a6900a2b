using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando acontecer algum erro durante a criptografia.
    /// </summary>
    public class ErroCriptografiaException : ValidacaoException
    {
        #region Membros

        /// <summary>
        /// Holds the value that could not be encrypted, kept apart from the message code.
        /// </summary>
        private string FInfoAuxiliar;

        #endregion

        #region Propriedades

        /// <summary>
        /// Guarda o valor que não foi possível criptografar.
        /// </summary>
        public string InfoAuxiliar
        {
            // The setter is public, so the value can change after the exception is thrown.
            get { return FInfoAuxiliar; }
            set { FInfoAuxiliar = value; }
        }

        #endregion

        /// <summary>
        /// Construtor para a exceção <see cref="ErroCriptografiaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="infoAdicional">Valor que não foi possível criptografar.</param>
        public ErroCriptografiaException(string codigo, string infoAdicional)
            : base(codigo)
        {
            // Only this overload fills the auxiliary info; the others leave it null.
            InfoAuxiliar = infoAdicional;
        }

        /// <summary>
        /// Construtor para a exceção <see cref="ErroCriptografiaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ErroCriptografiaException(string codigo)
            : base(codigo)
        {

        }

        /// <summary>
        /// Construtor para a exceção <see cref="ErroCriptografiaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="innerException">Exceção original.</param>
        public ErroCriptografiaException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
    }
}
