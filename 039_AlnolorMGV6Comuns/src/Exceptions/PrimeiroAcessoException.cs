namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando for necessário alterar a senha atual do usuario.
    /// </summary>
    public class PrimeiroAcessoException : SegurancaException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="PrimeiroAcessoException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public PrimeiroAcessoException(string codigo) : base(codigo) { }
    }
}
