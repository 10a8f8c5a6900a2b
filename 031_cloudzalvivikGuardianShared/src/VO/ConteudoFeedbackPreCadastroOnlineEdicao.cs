/*
 * Adds a local ticket change date to the pre-registration feedback; the DateTime is not nullable,
 * so when unset it reads DateTime.MinValue.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackPreCadastroOnlineEdicao : ConteudoFeedbackPreCadastroOnline
    {
        #region [ Atributos ]
        private DateTime _dataAlteracaoTicketLocal;
        #endregion

        #region [ Propriedades ]
        public DateTime DataAlteracaoTicketLocal { get => _dataAlteracaoTicketLocal; set => _dataAlteracaoTicketLocal = value; }
        #endregion
    }
}
