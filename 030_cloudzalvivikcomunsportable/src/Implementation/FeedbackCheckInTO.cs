namespace cloud.zalvivik.comuns.portable.Implementation
{
    /// <summary>
    /// FeedbackCheckInTO: Objeto para registrar feedback do check-in do ticket no dispositivo (leitor de paca no local da operação)
    /// </summary>
    public class FeedbackCheckInTO
    {
        
        /// <summary>
        /// A long, while the driver and subscription ids are ints.
        /// </summary>
        private long _SequencialTicket;
        
        private string _PlacaCarreta;
        
        private string _PlacaVeiculo;
        
        private string _Identificador;
        
        /// <summary>
        /// Defaults to 0 when it is not assigned.
        /// </summary>
        private long _IdOperacao;
        
        /// <summary>
        /// A non-nullable int, unlike ColetasNoteiroTO, so "no driver" here reads as 0.
        /// </summary>
        private int _CaminhoneiroSequencial;

        /// <summary>
        /// Defaults to 0 when it is not assigned.
        /// </summary>
        private int _AssinaturaSequencial;

        /// <summary>
        /// Nothing is set or checked; callers fill whichever plate fields apply.
        /// </summary>
        public FeedbackCheckInTO()
        {
        }

        /// <summary>
        /// SequencialTicket: Sequencial do ticket referente a operação.
        /// </summary>
        public long SequencialTicket
        {
            get
            {
                return this._SequencialTicket;
            }
            set
            {
                this._SequencialTicket = value;
            }
        }
        
        /// <summary>
        /// PlacaCarreta: Placa da carrreta lida pelo dispositivo. Preencher apenas quando for integração com leitor de placa de veículo.
        /// </summary>
        public string PlacaCarreta
        {
            get
            {
                return this._PlacaCarreta;
            }
            set
            {
                this._PlacaCarreta = value;
            }
        }

        /// <summary>
        /// PlacaVeiculo: Placa do veiculo lida pelo dispositivo. Preencher apenas quando for integração com leitor de placa de veículo.
        /// </summary>
        public string PlacaVeiculo
        {
            get
            {
                return this._PlacaVeiculo;
            }
            set
            {
                this._PlacaVeiculo = value;
            }
        }

        /// <summary>
        /// Identificador: Código da placa na qual o ticket foi identificado.
        /// </summary>
        public string Identificador
        {
            get
            {
                return this._Identificador;
            }
            set
            {
                this._Identificador = value;
            }
        }

        /// <summary>
        /// IdOperacao: Indentificador único do check-in realizado.
        /// </summary>
        public long IdOperacao
        {
            get
            {
                return this._IdOperacao;
            }
            set
            {
                this._IdOperacao = value;
            }
        }

        /// <summary>
        /// CaminhoneiroSequencial: Id do Caminhoneiro(Transportador) no qual o ticket foi identificado.
        /// </summary>
        public int CaminhoneiroSequencial
        {
            get
            {
                return this._CaminhoneiroSequencial;
            }
            set
            {
                this._CaminhoneiroSequencial = value;
            }
        }   
        
        /// <summary>
        /// AssinaturaSequencial: Id da assinatura (cliente) no Cloud Zalvivik.
        /// </summary>
        public int AssinaturaSequencial
        {
            get
            {
                return this._AssinaturaSequencial;
            }
            set
            {
                this._AssinaturaSequencial = value;
            }
        }
    }
}
