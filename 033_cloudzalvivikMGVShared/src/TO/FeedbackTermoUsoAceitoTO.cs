/*
 * Feedback payload recording a terms-of-use acceptance: two integer identifiers, machine data
 * text, the acceptance date and a success flag, all stored exactly as given.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackTermoUsoAceitoTO : ConteudoFeedbackMGV
    {
        private int fFuncionalidade;
        private int fPolitica;
        /// <summary>
        /// Starts as an empty string rather than null, so DadosMaquina reads non-null until
        /// something assigns null.
        /// </summary>
        private String fDadosMaquina = String.Empty;
        /// <summary>
        /// Non-nullable, so an unset DataAceite reads as DateTime.MinValue.
        /// </summary>
        private DateTime fDataAceite;
        private bool fSucesso;

        public int Funcionalidade
        {
            get => fFuncionalidade;
            set => fFuncionalidade = value;
        }

        public int Politica
        {
            get => fPolitica;
            set => fPolitica = value;
        }

        public string DadosMaquina
        {
            get => fDadosMaquina;
            set => fDadosMaquina = value;
        }

        public DateTime DataAceite
        {
            get => fDataAceite;
            set => fDataAceite = value;
        }

        public bool Sucesso
        {
            get => fSucesso;
            set => fSucesso = value;
        }
    }
}
