/*
 * Request values: a key, an int user id and two date strings.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIHistoricoComprasTO
    {
        private string _Chave;
        /// <summary>
        /// Both dates are raw strings, with no parsing or ordering check here.
        /// </summary>
        private string _DataInicial;
        private string _DataFinal;
        /// <summary>
        /// Reads 0 until assigned, so an unset id cannot be told apart from an explicit 0.
        /// </summary>
        private int _IdUsuario;

        public int IdUsuario
        {
            get { return _IdUsuario; }
            set { _IdUsuario = value; }
        }

        public string Chave
        {
            get { return _Chave; }
            set { _Chave = value; }
        }

        public string DataInicial
        {
            get { return _DataInicial; }
            set { _DataInicial = value; }
        }

        public string DataFinal
        {
            get { return _DataFinal; }
            set { _DataFinal = value; }
        }
    }
}
