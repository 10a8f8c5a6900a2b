/*
 * Request bundling a key, an int user id and a cart object.
 */
using cloud.zalvivik.MGV.Shared.TO;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIIniciaCompraTO
    {
        private string _Chave;
        private int _IdUsuario;
        /// <summary>
        /// The TO. qualifier resolves into the TO namespace. It cannot name the ScanAndGoCarrinhoTO
        /// declared in ScanAndGoAPI, so the two cart types are distinct.
        /// </summary>
        private TO.ScanAndGoCarrinhoTO _Carrinho;

        public string Chave
        {
            get { return _Chave; }
            set { _Chave = value; }
        }

        public int IdUsuario
        {
            get { return _IdUsuario; }
            set { _IdUsuario = value; }
        }

        public TO.ScanAndGoCarrinhoTO Carrinho
        {
            get { return _Carrinho; }
            set { _Carrinho = value; }
        }


    }
}
