/*
 * Extends ScanAndGoIdentificacaoTO with a product, a photo flag and an alteraCompra flag.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIPesquisaProdutoTO : ScanAndGoIdentificacaoTO
    {
        /// <summary>
        /// Starts true, unlike alteraCompra, so a photo is requested unless a caller clears it.
        /// </summary>
        private bool _requicitaFoto = true;

        /// <summary>
        /// No modifier means the field is private, and it stays null until set.
        /// </summary>
        ScanAndGoProdutoBaseTO _produtoBase;
        private bool _alteraCompra;

        public ScanAndGoProdutoBaseTO produtoBase
        {
            get { return _produtoBase; }
            set { _produtoBase = value; }
        }

        public bool requisitaFoto
        {
            get { return _requicitaFoto; }
            set { _requicitaFoto = value; }
        }

        public bool alteraCompra {
            get { return _alteraCompra; }
            set { _alteraCompra = value; }
        }
    }
}
