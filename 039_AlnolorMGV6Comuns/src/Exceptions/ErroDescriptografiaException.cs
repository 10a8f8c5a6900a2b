using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando acontecer algum erro durante a descriptografia.
    /// </summary>
    public class ErroDescriptografiaException : ValidacaoException
    {
        #region Membros

        /// <summary>
        /// Holds the value that failed to decrypt; it is separate from the message, which is only a
        /// code.
        /// </summary>
        private string FInfoAuxiliar;

        #endregion

        #region Propriedades

        /// <summary>
        /// Guarda o valor que não foi possível descriptografar.
        /// </summary>
        public string InfoAuxiliar
        {
            // The setter is public, so handlers may overwrite the value.
            get { return FInfoAuxiliar; }
            set { FInfoAuxiliar = value; }
        }

        #endregion

        /// <summary>
        /// Construtor para a exceção <see cref="ErroDescriptografiaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="infoAdicional">Valor que não foi possível descriptografar.</param>
        public ErroDescriptografiaException(string codigo, string infoAdicional)
            : base(codigo)
        {
            // Only this constructor sets the value; the code-only and inner-exception overloads
            // leave it null.
            InfoAuxiliar = infoAdicional;
        }

        /// <summary>
        /// Construtor para a exceção <see cref="ErroDescriptografiaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ErroDescriptografiaException(string codigo)
            : base(codigo)
        {

        }

        /// <summary>
        /// Construtor para a exceção <see cref="ErroDescriptografiaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="innerException">Exceção original.</param>
        public ErroDescriptografiaException(string codigo, Exception innerException)
            : base(codigo, innerException)
        {
        }
    }
}
