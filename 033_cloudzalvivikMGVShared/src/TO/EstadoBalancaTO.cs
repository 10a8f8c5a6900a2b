namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Status snapshot reported for one scale. Every field stays null, false or 0 until someone
    /// assigns it.
    /// </summary>
    public class EstadoBalancaTO : AbstractTO
    {
        /// <summary>
        /// This reference is null until assigned, and the class never creates one.
        /// </summary>
        private IdentificadorTO _identificador;
        /// <summary>
        /// Nothing here reads this flag. Any filtering of fields based on it happens wherever the
        /// object is filled or consumed.
        /// </summary>
        private bool _bEstadoDetalhado;
        /// <summary>
        /// Transceiver type is a raw int here, so there is no enum to check the value against.
        /// </summary>
        private int _iTransceptor;
        private string _sVersao;
        /// <summary>
        /// The load number is kept as text. Nothing here parses or validates it.
        /// </summary>
        private string _sNumeroCargaBalanca;
        /// <summary>
        /// The label count is a string rather than a number. Callers must parse it and handle null
        /// or non-numeric text themselves.
        /// </summary>
        private string _sNumeroEtiquetasImpressas;
        private string _sVersaoPrograma;
        /// <summary>
        /// Nothing keeps this flag in step with InformacoesDMP. A true flag can sit beside a null
        /// reference, and the reverse can also happen.
        /// </summary>
        private bool _bConteudoDMP;
        private InformacoesDMPTO _informacoesDMP;

        public EstadoBalancaTO()
        {

        }

        /// <summary>
        /// Retorna ou Define o Identificador da balança
        /// </summary>
        public IdentificadorTO Identificador
        {
            get
            {
                return _identificador;
            }
            set
            {
                _identificador = value;
            }
        }

        /// <summary>
        /// Retorna ou Define se vai conter somente os dados de estado que são alterados com frequencia na balança
        /// </summary>
        public bool EstadoDetalhado
        {
            get
            {
                return _bEstadoDetalhado;
            }
            set
            {
                _bEstadoDetalhado = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o tipo do transceptor da balança
        /// </summary>
        public int Transceptor
        {
            get
            {
                return _iTransceptor;
            }
            set
            {
                _iTransceptor = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a versão do programa da balança
        /// </summary>
        public string Versao
        {
            get
            {
                return _sVersao;
            }
            set
            {
                _sVersao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o Numero da Carga da balança
        /// </summary>
        public string NumeroCargaBalanca
        {
            get
            {
                return _sNumeroCargaBalanca;
            }
            set
            {
                _sNumeroCargaBalanca = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a quantidade de etiquetas que estão na memória da balança
        /// </summary>
        public string NumeroEtiquetasImpressas
        {
            get
            {
                return _sNumeroEtiquetasImpressas;
            }
            set
            {
                _sNumeroEtiquetasImpressas = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a versão do programa que está em execução na balança
        /// </summary>
        public string VersaoPrograma
        {
            get
            {
                return _sVersaoPrograma;
            }
            set
            {
                _sVersaoPrograma = value;
            }
        }
        /// <summary>
        /// Retorna ou Define se o objeto EstadoBalancaTO possui informações de DMP
        /// </summary>
        public bool ConteudoDMP
        {
            get { return _bConteudoDMP; }
            set { _bConteudoDMP = value; }
        }

        /// <summary>
        /// Retorna ou Define a instancia do objeto contendo as informações de DMP da balança
        /// </summary>
        public InformacoesDMPTO InformacoesDMP
        {
            get { return _informacoesDMP; }
            set { _informacoesDMP = value; }
        }
    }
}
