/*
 * Holds two strings passed together.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPICancelaPagamentoTO
    {

        /// <summary>
        /// Initialised to an empty string, so it is non-null until assigned. estacaoPagamento
        /// starts null.
        /// </summary>
        private string _tokenPDV = "";
        private string _estacaoPagamento;



        public string tokenPDV
        {
            get { return _tokenPDV; }
            set { _tokenPDV = value; }
        }

        public string estacaoPagamento
        {
            get { return _estacaoPagamento; }
            set { _estacaoPagamento = value; }
        }
    }
}
