/*
 * Deepest payload in the chain ScanAndGoUsuarioPdvTO, ScanAndGoAPIVerificaCarrinhoTO,
 * ScanAndGoAPIEfetuaPagamentoTO. It adds an int reason, a URL string, three decimal weights and a
 * string-to-decimal map.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPISolicitaAjudaTO : ScanAndGoAPIEfetuaPagamentoTO
    {
        private int _motivoSolicitacaoAjuda;
        private string _urlResultadoSolicitacaoAjuda;
        /// <summary>
        /// Nothing here compares pesoAtual with the minimum and maximum. A current weight of 12.5
        /// outside a 10 to 12 range is stored as given.
        /// </summary>
        private decimal _pesoMinimoPermitido;
        private decimal _pesoMaximoPermitido;
        private decimal _pesoAtual;
        /// <summary>
        /// Created empty, so it is non-null unless replaced. Keys compare case-sensitively by
        /// default. Add throws on a duplicate key, while the indexer overwrites it.
        /// </summary>
        private Dictionary<string, decimal> _carrinhosUtilizados = new Dictionary<string, decimal>();


        public int motivoSolicitacaoAjuda
        {
            get { return _motivoSolicitacaoAjuda; }
            set { _motivoSolicitacaoAjuda = value; }
        }

        public string urlResultadoSolicitacaoAjuda
        {
            get { return _urlResultadoSolicitacaoAjuda; }
            set { _urlResultadoSolicitacaoAjuda = value; }
        }

        public decimal pesoMinimoPermitido
        {
            get { return _pesoMinimoPermitido; }
            set { _pesoMinimoPermitido = value; }
        }

        public decimal pesoMaximoPermitido
        {
            get { return _pesoMaximoPermitido; }
            set { _pesoMaximoPermitido = value; }
        }

        public decimal pesoAtual
        {
            get { return _pesoAtual; }
            set { _pesoAtual = value; }
        }

        public Dictionary<string, decimal> carrinhosUtilizados
        {
            get { return _carrinhosUtilizados; }
            set { _carrinhosUtilizados = value; }
        }
    }
}
