/*
 * Extends ScanAndGoAPIVerificaCarrinhoTO, so it carries its listaCompras and whatever
 * ScanAndGoUsuarioPdvTO contributes, and adds three strings.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIEfetuaPagamentoTO : ScanAndGoAPIVerificaCarrinhoTO
    {

        private string _estacaoPagamento;
        private string _urlPagamento;
        private string _tokenCloudUrlEncerramento;




        /// <summary>
        /// ScanAndGoAPISolicitaAjudaTO derives from this type, so every property added here also
        /// appears in that payload.
        /// </summary>
        public string estacaoPagamento
        {
            get { return _estacaoPagamento; }
            set { _estacaoPagamento = value; }
        }

        public string urlPagamento
        {
            get { return _urlPagamento; }
            set { _urlPagamento = value; }
        }

        public string tokenCloudUrlEncerramento
        {
            get { return _tokenCloudUrlEncerramento; }
            set { _tokenCloudUrlEncerramento = value; }
        }
    }
}
