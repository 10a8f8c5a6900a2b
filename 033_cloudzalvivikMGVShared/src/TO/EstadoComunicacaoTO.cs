namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Full communication record for one scale. It is the detailed counterpart of
    /// EstadoComunicacaoResumidoTO.
    /// </summary>
    public class EstadoComunicacaoTO : AbstractTO
    {
        private IdentificadorTO _identificador;
        private int _numeroLoja;
        private int _assinatura;
        /// <summary>
        /// The configuration code is text here, while ConfiguracaoComunicacao below is an int
        /// identifier. They are separate fields and are not kept in sync.
        /// </summary>
        private string _codigoConfigBal;
        private int _codigoBal;
        /// <summary>
        /// The attempt counter is stored as given. Nothing limits its range or stops it going
        /// negative.
        /// </summary>
        private int _tentativa;
        /// <summary>
        /// This is a plain int with no clamp, so a value outside 0 to 100 is not rejected here.
        /// </summary>
        private int _porcentagem;
        /// <summary>
        /// Unlike EstadoComunicacaoResumidoTO, this state is a raw int rather than
        /// EnumEstadoComunicacaoBalanca, so a cast is needed to compare the two.
        /// </summary>
        private int _estadoComunicacao;
        /// <summary>
        /// These times carry no UTC marker and no Kind check. Both default to DateTime.MinValue.
        /// </summary>
        private System.DateTime _dataInicioComunicacao;
        private System.DateTime _dataUltimaComunicacao;
        private int _configuracaoComunicacao;
        private int _versaoSoftwareId;

        public EstadoComunicacaoTO()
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
        /// Retorna ou Define o Codio de loja da balança
        /// </summary>
        public int NumeroLoja
        {
            get
            {
                return _numeroLoja;
            }
            set
            {
                _numeroLoja = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a assinatura da balança
        /// </summary>
        public int Assinatura
        {
            get
            {
                return _assinatura;
            }
            set
            {
                _assinatura = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o código da configuração da balança
        /// </summary>
        public string CodigoConfigBal
        {
            get
            {
                return _codigoConfigBal;
            }
            set
            {
                _codigoConfigBal = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o Codigo da Balança
        /// </summary>
        public int CodigoBal
        {
            get
            {
                return _codigoBal;
            }
            set
            {
                _codigoBal = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a quantidade de tentativas feitas
        /// </summary>
        public int Tentativa
        {
            get
            {
                return _tentativa;
            }
            set
            {
                _tentativa = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a porcentagem de tentativa de transmissão
        /// </summary>
        public int Porcentagem
        {
            get
            {
                return _porcentagem;
            }
            set
            {
                _porcentagem = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o estado da comunicação da balança
        /// </summary>
        public int EstadoComunicacao
        {
            get
            {
                return _estadoComunicacao;
            }
            set
            {
                _estadoComunicacao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a data inicial da comunicação da balança
        /// </summary>
        public System.DateTime DataInicioComunicacao
        {
            get
            {
                return _dataInicioComunicacao;
            }
            set
            {
                _dataInicioComunicacao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define a data final da comunicação da balança
        /// </summary>
        public System.DateTime DataUltimaComunicacao
        {
            get
            {
                return _dataUltimaComunicacao;
            }
            set
            {
                _dataUltimaComunicacao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o identificador da configuração de comunicação
        /// </summary>
        public int ConfiguracaoComunicacao
        {
            get
            {
                return _configuracaoComunicacao;
            }
            set
            {
                _configuracaoComunicacao = value;
            }
        }

        /// <summary>
        /// Retorna ou Define o Id da versão de software da ultima comunicação com a balança
        /// </summary>
        public int VersaoSoftwareId
        {
            get
            {
                return _versaoSoftwareId;
            }
            set
            {
                _versaoSoftwareId = value;
            }
        }
    }
}
