/*
 * Result holding a list of ScanAndGoCompraTO and a separate int count.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIHistoricoComprasRetornoTO
    {
        /// <summary>
        /// Created empty, so ListaCompras is non-null unless a caller sets it to null.
        /// </summary>
        private List<ScanAndGoCompraTO> _ListaCompras = new List<ScanAndGoCompraTO>();
        private int _QuantidadeCompras;

        public List<ScanAndGoCompraTO> ListaCompras
        {
            get { return _ListaCompras; }
            set { _ListaCompras = value; }
        }

        /// <summary>
        /// Stored independently of ListaCompras.Count, and nothing keeps the two in step.
        /// </summary>
        public int QuantidadeCompras
        {
            get { return _QuantidadeCompras; }
            set { _QuantidadeCompras = value; }
        }

    }
}
