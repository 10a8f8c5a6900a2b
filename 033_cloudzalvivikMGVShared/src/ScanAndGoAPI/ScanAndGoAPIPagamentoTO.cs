/*
 * Request carrying three int ids and a string token.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIPagamentoTO
    {
        /// <summary>
        /// Each int id reads 0 until assigned, and nothing here rejects 0 or negative values.
        /// </summary>
        private int _AssinaturaId;
        private int _Loja;
        private int _IdCompra;
        /// <summary>
        /// Starts null. No format or length is checked.
        /// </summary>
        private string _TokenSeguranca;

        public int AssinaturaId
        {
            get { return _AssinaturaId; }
            set { _AssinaturaId = value; }
        }

        public int Loja
        {
            get { return _Loja; }
            set { _Loja = value; }
        }

        public int IdCompra
        {
            get { return _IdCompra; }
            set { _IdCompra = value; }
        }

        public string TokenSeguranca
        {
            get { return _TokenSeguranca; }
            set { _TokenSeguranca = value; }
        }
    }
}
