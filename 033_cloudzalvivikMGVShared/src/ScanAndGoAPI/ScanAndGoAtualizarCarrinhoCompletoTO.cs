/*
 * Extends ScanAndGoIdentificacaoTO with a full list of ScanAndGoProdutoBaseTO, which is null until
 * assigned.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAtualizarCarrinhoCompletoTO : ScanAndGoIdentificacaoTO
    {
        private List<ScanAndGoProdutoBaseTO> _listaProdutos;

        public List<ScanAndGoProdutoBaseTO> ListaProdutos
        {
            get { return _listaProdutos; }
            set { _listaProdutos = value; }
        }
    }
}
