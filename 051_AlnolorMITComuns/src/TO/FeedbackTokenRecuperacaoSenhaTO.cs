/*
 * Extends ConteudoFeedbackMIT with a success flag, the generated token and the user's email.
 */
using Alnolor.MIT.Comuns.Implementation;

namespace Alnolor.MIT.Comuns.TO
{
    public class FeedbackTokenRecuperacaoSenhaTO : ConteudoFeedbackMIT
    {
        public bool Sucesso { get; set; }
        public string TokenGerado { get; set; }
        public string EmailUsuario { get; set; }
    }
}
