namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando a senha do usuario estiver na data para expirar.
    /// </summary>
    public class SenhaVaiExpirarException : SegurancaException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="SenhaVaiExpirarException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public SenhaVaiExpirarException(string codigo)
            : base(codigo)
        { }

        /// <summary>
        /// The cause must be a NegocioException, so arbitrary exceptions need converting first.
        /// </summary>
        public SenhaVaiExpirarException(string codigo, NegocioException innerException)
            : base(codigo, innerException)
        {

        }
    }
}
