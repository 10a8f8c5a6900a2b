/*
 * Feedback payload listing label synchronization requests to update, plus a success flag. Both are
 * plain properties, so the list stays null until assigned.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackSincronizacaoEtiquetasTO: ConteudoFeedbackMGV
    {

        private System.Collections.Generic.List<DadosSolicitacaoSincronizacaoEtiquetasTO> fEtiquetasParaAtualizar;
        /// <summary>
        /// Defaults to false until Sucesso is set.
        /// </summary>
        private bool fSucesso;

        public FeedbackSincronizacaoEtiquetasTO() { }
        public System.Collections.Generic.List<DadosSolicitacaoSincronizacaoEtiquetasTO> EtiquetasParaAtualizar
        {
            get => fEtiquetasParaAtualizar; set => fEtiquetasParaAtualizar = value;
        }
        public bool Sucesso
        {
            get => fSucesso;
            set => fSucesso = value;
        }
    }
}
