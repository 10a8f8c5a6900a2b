namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando a senha informada pelo usuario não estiver correta.
    /// </summary>
    public class SenhaInvalidaException : SegurancaException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="SenhaInvalidaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public SenhaInvalidaException(string codigo) : base(codigo) { }

        /// <summary>
        /// Only a NegocioException can be wrapped as the cause.
        /// </summary>
        public SenhaInvalidaException(string codigo, NegocioException innerException)
            : base(codigo, innerException)
        {

        }
    }
}
