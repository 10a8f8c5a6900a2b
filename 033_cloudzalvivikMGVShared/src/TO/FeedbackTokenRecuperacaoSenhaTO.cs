/*
 * Feedback payload returning a generated token, the user's email and a success flag. Each property
 * passes straight through to its field, so the defaults are null and false.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackTokenRecuperacaoSenhaTO: ConteudoFeedbackMGV
    {
        private String fTokenGerado;
        private String fEmailUsuario;
        private bool fSucesso;

        public FeedbackTokenRecuperacaoSenhaTO() { }

        public string TokenGerado { get => fTokenGerado; set => fTokenGerado = value; }
        public string EmailUsuario { get => fEmailUsuario; set => fEmailUsuario = value; }
        public bool Sucesso { get => fSucesso; set => fSucesso = value; }
    }
}
