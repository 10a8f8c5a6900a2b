/*
 * Result record with a success flag, an int status, several strings and an int cart id. All are
 * set independently, with no checks.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPITransacaoTO
    {
        /// <summary>
        /// Sucesso and StatusOperacao are separate values. A record may say false with any status
        /// number, since nothing ties them together.
        /// </summary>
        private bool _Sucesso;
        private int _StatusOperacao;
        private string _Observacoes;
        private string _Produtos;
        private string _AssinaturaID;
        private string _FormatoDePagamento;
        private int _CarrinhoID;
        private string _DeviceId;
        private string _Chave;


        public bool Sucesso
        {
            get { return _Sucesso; }
            set { _Sucesso = value; }
        }

        public int StatusOperacao
        {
            get { return _StatusOperacao; }
            set { _StatusOperacao = value; }
        }

        public string Observacoes
        {
            get { return _Observacoes; }
            set { _Observacoes = value; }
        }

        /// <summary>
        /// A single string rather than a list. Any structure inside it is up to whoever builds and
        /// reads it.
        /// </summary>
        public string Produtos
        {
            get { return _Produtos; }
            set { _Produtos = value; }
        }

        /// <summary>
        /// A string here, while ScanAndGoAPIPagamentoTO keeps AssinaturaId as an int, so moving the
        /// value between them needs a conversion.
        /// </summary>
        public string AssinaturaID
        {
            get { return _AssinaturaID; }
            set { _AssinaturaID = value; }
        }

        public string FormatoDePagamento
        {
            get { return _FormatoDePagamento; }
            set { _FormatoDePagamento = value; }
        }

        /// <summary>
        /// Reads 0 until assigned.
        /// </summary>
        public int CarrinhoID
        {
            get { return _CarrinhoID; }
            set { _CarrinhoID = value; }
        }

        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }

        public string Chave
        {
            get { return _Chave; }
            set { _Chave = value; }
        }
    }
}
