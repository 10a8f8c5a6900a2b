/*
 * A ConteudoFeedbackMGV reply carrying a label modification date and a success flag.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackDataUltimaModificacaoEtiquetasTO : ConteudoFeedbackMGV
    {
        public FeedbackDataUltimaModificacaoEtiquetasTO()
        {
        }

        /// <summary>
        /// Defaults to DateTime.MinValue and keeps whatever Kind the sender gave; no time-zone
        /// conversion is applied.
        /// </summary>
        public DateTime DataUltimaModificacao
        {
            get
            {
                return _dataUltimaModificacao;
            }
            set
            {
                _dataUltimaModificacao = value;
            }
        }

        public bool Sucesso
        {
            get
            {
                return _sucesso;
            }
            set
            {
                _sucesso = value;
            }
        }

        private DateTime _dataUltimaModificacao;
        private bool _sucesso;
    }
}
