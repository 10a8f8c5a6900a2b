namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando a senha do usuario estiver expirada.
    /// </summary>
    public class SenhaExpiradaException : SegurancaException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="SenhaExpiradaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public SenhaExpiradaException(string codigo)
            : base(codigo)
        { }
    }
}
