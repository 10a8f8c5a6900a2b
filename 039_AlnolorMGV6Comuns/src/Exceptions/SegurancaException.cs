namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção base de segurança. Todos exceções de segurança herdam dessa classe.
    /// </summary>
    public class SegurancaException : NegocioException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="SegurancaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public SegurancaException(string codigo)
            : base(codigo)
        { }

        /// <summary>
        /// The inner exception is typed as NegocioException, so only business errors can be
        /// wrapped.
        /// </summary>
        public SegurancaException(string codigo, NegocioException innerException)
            : base(codigo, innerException)
        {

        }
    }
}
