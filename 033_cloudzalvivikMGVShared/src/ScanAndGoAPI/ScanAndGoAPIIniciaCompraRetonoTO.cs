/*
 * Response that extends ScanAndGoIdentificacaoTO with flags, limits and text values as plain
 * settable properties. ScanAndGoAPIReestabelecerCompraRetonoTO derives from it, so these members
 * also appear there. No member is derived from another, and no rule between them is enforced here.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIIniciaCompraRetonoTO : ScanAndGoIdentificacaoTO
    {
        private bool _necessitaAutenticacaoLoja;
        private int _tipoAutenticacao;
        private string _labelAutenticacao;
        private bool _alteraQtd;
        private string _urlAutenticacao;
        private string _nomeLoja;
        private string _enderecoLoja;
        /// <summary>
        /// Every bool in this class starts false, so a response built without setting one reads as
        /// disabled.
        /// </summary>
        private bool _consultarPdvCadaAlteracao;
        private bool _habilitarLimiteDeitens;
        private int _quantidadeMaximaDeItens;
        private bool _habilitarPesoMinimoItem;
        private float _pesoMinimoItemGramas;

        public bool necessitaAutenticacaoLoja
        {
            get { return _necessitaAutenticacaoLoja; }
            set { _necessitaAutenticacaoLoja = value; }
        }

        /// <summary>
        /// A plain int with no enum or range check. Meaning is left to producer and consumer.
        /// </summary>
        public int tipoAutenticacao
        {
            get { return _tipoAutenticacao; }
            set { _tipoAutenticacao = value; }
        }

        public string labelAutenticacao
        {
            get { return _labelAutenticacao; }
            set { _labelAutenticacao = value; }
        }

        public bool alteraQtd
        {
            get { return _alteraQtd; }
            set { _alteraQtd = value; }
        }

        public string urlAutenticacao
        {
            get { return _urlAutenticacao; }
            set { _urlAutenticacao = value; }
        }

        public string nomeLoja
        {
            get { return _nomeLoja; }
            set { _nomeLoja = value; }
        }

        public string enderecoLoja
        {
            get { return _enderecoLoja; }
            set { _enderecoLoja = value; }
        }

        public bool consultarPdvCadaAlteracao
        {
            get { return _consultarPdvCadaAlteracao; }
            set { _consultarPdvCadaAlteracao = value; }
        }

        /// <summary>
        /// This flag and quantidadeMaximaDeItens are set separately. A limit of, say, 20 is still
        /// carried when the flag is false, and nothing here applies either.
        /// </summary>
        public bool habilitarLimiteDeitens
        {
            get { return _habilitarLimiteDeitens; }
            set { _habilitarLimiteDeitens = value; }
        }

        public int quantidadeMaximaDeItens
        {
            get { return _quantidadeMaximaDeItens; }
            set { _quantidadeMaximaDeItens = value; }
        }

        /// <summary>
        /// Pairs with pesoMinimoItemGramas the same way, with no enforcement in this class.
        /// </summary>
        public bool habilitarPesoMinimoItem
        {
            get { return _habilitarPesoMinimoItem; }
            set { _habilitarPesoMinimoItem = value; }
        }

        /// <summary>
        /// A float, so a value like 0.1 is kept only approximately. It reads 0 until set.
        /// </summary>
        public float pesoMinimoItemGramas
        {
            get { return _pesoMinimoItemGramas; }
            set { _pesoMinimoItemGramas = value; }
        }
    }

}
