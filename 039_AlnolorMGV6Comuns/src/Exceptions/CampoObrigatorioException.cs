using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// A validation failure that also exposes the code, since the message alone may be replaced.
    /// </summary>
    public class CampoObrigatorioException : ValidacaoException
    {
        #region Propriedades

        public string Codigo { get; private set; }

        #endregion

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="codigo">Codigo da mensagem de erro</param>
        public CampoObrigatorioException(string codigo)
            : base(codigo)
        {
            // Kept equal to the message code, and the setter is private.
            this.Codigo = codigo;
        }

        /// <summary>
        /// Contrutor da classe
        /// </summary>
        /// <param name="codigo">Codigo da mensagem de erro</param>
        /// <param name="innerException">Exceção original</param>
        public CampoObrigatorioException(string codigo, System.Exception innerException)
            : base(codigo, innerException)
        {
            // The code is stored here too, so both constructors expose it.
            this.Codigo = codigo;
        }
    }
}
