/*
 * Extends ScanAndGoUsuarioPdvTO with a list of ScanAndGoProdutoBaseTO and is the base of
 * ScanAndGoAPIEfetuaPagamentoTO.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIVerificaCarrinhoTO : ScanAndGoUsuarioPdvTO
    {
        /// <summary>
        /// Null until assigned.
        /// </summary>
        private List<ScanAndGoProdutoBaseTO> _listaCompras;

        public List<ScanAndGoProdutoBaseTO> listaCompras
        {
            get { return _listaCompras; }
            set { _listaCompras = value; }
        }
    }
}
