/*
 * A ConteudoFeedbackMGV reply whose only added value is Sucesso, which stays false until the
 * sender sets it.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackAlertaPosicoesMITTO : ConteudoFeedbackMGV
    {
        public FeedbackAlertaPosicoesMITTO()
        {
        }

        public Boolean Sucesso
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

        private Boolean _sucesso;
    }
}
