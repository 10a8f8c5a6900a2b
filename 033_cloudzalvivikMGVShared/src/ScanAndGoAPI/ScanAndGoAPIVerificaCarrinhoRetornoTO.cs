/*
 * Cart-check result: a product list and four double amounts.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIVerificaCarrinhoRetornoTO
    {
        private List<ScanAndGoProdutoTO> _listaCompras;

        public List<ScanAndGoProdutoTO> listaCompras
        {
            get { return _listaCompras; }
            set { _listaCompras = value; }
        }

        /// <summary>
        /// Nothing computes totalCompra from subTotal, descontos and acrescimos. A caller must
        /// keep, for example, 10 − 1 + 0.5 = 9.5 consistent. Being doubles, sums such as 0.1 + 0.2
        /// may not compare equal to 0.3.
        /// </summary>
        private double _subTotal;

        public double subTotal
        {
            get { return _subTotal; }
            set { _subTotal = value; }
        }

        private double _descontos;

        public double descontos
        {
            get { return _descontos; }
            set { _descontos = value; }
        }

        private double _acrescimos;

        public double acrescimos
        {
            get { return _acrescimos; }
            set { _acrescimos = value; }
        }

        private double _totalCompra;

        public double totalCompra
        {
            get { return _totalCompra; }
            set { _totalCompra = value; }
        }



        /// <summary>
        /// Builds the list through the property setter, so listaCompras is non-null right after
        /// construction unless a caller later sets it to null.
        /// </summary>
        public ScanAndGoAPIVerificaCarrinhoRetornoTO()
        {
            listaCompras = new List<ScanAndGoProdutoTO>();
        }
    }
}
