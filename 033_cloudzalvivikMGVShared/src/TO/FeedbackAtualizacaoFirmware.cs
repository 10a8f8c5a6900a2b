/*
 * A ConteudoFeedbackMGV reply for a firmware update, carrying a text payload in Dados together
 * with the subscription and store ids it belongs to.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackAtualizacaoFirmware : ConteudoFeedbackMGV
    {
        public FeedbackAtualizacaoFirmware()
        {
            
        }

        public string Dados
        {
            get
            {
                return _dados;
            }
            set
            {
                _dados = value;
            }
        }

        /// <summary>
        /// AssinaturaId is backed by _assinatura and LojaId by _loja; the names differ, but values
        /// pass through unchanged.
        /// </summary>
        public int AssinaturaId
        {
            get
            {
                return _assinatura;
            }
            set
            {
                _assinatura = value;
            }
        }

        public int LojaId
        {
            get
            {
                return _loja;
            }
            set
            {
                _loja = value;
            }
        }
        private string _dados;
        private int _assinatura;
        private int _loja;
    }
}
