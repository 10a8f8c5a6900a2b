/*
 * Security exception for password confirmation errors, taking only a code.
 */
namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class ConfirmacaoSenhaException : SegurancaException
    {
        public ConfirmacaoSenhaException(string codigo)
            : base(codigo) { }
    }
}
