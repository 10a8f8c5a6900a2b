/*
 * Extends the start-purchase response with a list of ScanAndGoProdutoTO.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIReestabelecerCompraRetonoTO : ScanAndGoAPIIniciaCompraRetonoTO
    {
        /// <summary>
        /// Null until assigned. No constructor here creates it.
        /// </summary>
        private List<ScanAndGoProdutoTO> _listaCompras;

        public List<ScanAndGoProdutoTO> ListaCompras {
            get { return _listaCompras; }
            set { _listaCompras = value; }
        }

    }
}
