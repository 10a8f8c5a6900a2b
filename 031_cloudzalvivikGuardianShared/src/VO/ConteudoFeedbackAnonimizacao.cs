/*
 * Feedback payload carrying a list of LGPD anonymization settings under the opcode inherited from
 * ConteudoFeedbackGuardian.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackAnonimizacao : ConteudoFeedbackGuardian
    {
        /// <summary>
        /// Starts null, so readers should check before iterating.
        /// </summary>
        List<ConfiguracaoAnonimizacao> _listaConfiguracaoAnonimizacao;
        /// <summary>
        /// Lista das configurações de anonimização de LGPD
        /// </summary>
        public List<ConfiguracaoAnonimizacao> ListaConfiguracaoAnonimizacao { get => _listaConfiguracaoAnonimizacao; set => _listaConfiguracaoAnonimizacao = value; }
    }
}
