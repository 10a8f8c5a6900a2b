/*
 * Feedback content carrying synchronized AgendaTO entries; the list starts null, not empty, so
 * readers must check it before iterating.
 */
using cloud.zalvivik.Guardian.Shared.TO;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackSincronizacaoAgendas : ConteudoFeedbackGuardian
    {
        #region [ Atributos ]
        private List<AgendaTO> _agendasSincronizadas;
        #endregion

        #region [ Propriedades ]
        public List<AgendaTO> AgendasSincronizadas { get => _agendasSincronizadas; set => _agendasSincronizadas = value; }
        #endregion
    }
}
