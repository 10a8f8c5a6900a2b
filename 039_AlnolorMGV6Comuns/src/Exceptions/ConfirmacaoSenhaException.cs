namespace Alnolor.MGV6.Comuns.Exceptions
{
    /// <summary>
    /// Exceção lançada quando a confirmação da senha do usuario falhar.
    /// </summary>
    public class ConfirmacaoSenhaException : SegurancaException
    {
        /// <summary>
        /// Construtor para a exceção <see cref="ConfirmacaoSenhaException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        public ConfirmacaoSenhaException(string codigo) : base(codigo) { }
    }
}
