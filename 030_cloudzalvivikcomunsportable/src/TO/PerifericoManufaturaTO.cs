namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Objeto de Periférico de Manufatura.
    /// </summary>
    public class PerifericoManufaturaTO
    {
        /// <summary>
        /// Ethernet fields (Ip, Porta) and serial fields (PortaSerial, BaudRate, StopBits,
        /// DataBits, Paridade) share one object. Only the group matching TipoComunicacao is
        /// expected to be filled.
        /// </summary>
        private long id;
        private int tipoImpressora;
        private int tipoComunicacao;
        private string ip;
        /// <summary>
        /// Porta and the serial settings are nullable so an unused group stays null instead of
        /// reading as 0. Code using them must handle null.
        /// </summary>
        private int? porta;
        /// <summary>
        /// PortaSerial is a string, so the port name is passed on as given and is not converted to
        /// a number.
        /// </summary>
        private string portaSerial;
        private int? baudRate;
        private int? stopBits;
        private int? dataBits;
        /// <summary>
        /// Paridade uses the 0 to 4 codes listed on the property. Nothing here rejects values
        /// outside that range.
        /// </summary>
        private int? paridade;

        /// <summary>
        /// Construtor da classe
        /// </summary>
        public PerifericoManufaturaTO()
        {
        }

        /// <summary>
        /// Id do Periférico de Manufatura
        /// </summary>
        public long Id
        {
            get => id;
            set => id = value;
        }
        /// <summary>
        /// Tipo da Impressora definido no cadastro de impressoras.
        /// </summary>
        public int TipoImpressora
        {
            get => tipoImpressora;
            set => tipoImpressora = value;
        }

        /// <summary>
        /// Tipo da Comunicação definido no cadastro de impressoras.
        /// </summary>
        public int TipoComunicacao
        {
            get => tipoComunicacao;
            set => tipoComunicacao = value;
        }

        /// <summary>
        /// Endereço de ip da impressora.
        /// Só valerá quando a impressora for Ethernet
        /// </summary>
        public string Ip
        {
            get => ip;
            set => ip = value;
        }

        /// <summary>
        /// Porta Ethernet da impressora para fazer a comunicação.
        /// Só valerá quando a impressora for Ethernet
        /// </summary>
        public int? Porta
        {
            get => porta;
            set => porta = value;
        }

        /// <summary>
        /// Porta Serial da impressora para fazer a comunicação
        /// Só valerá quando a impressora for Serial
        /// </summary>
        public string PortaSerial
        {
            get => portaSerial;
            set => portaSerial = value;
        }

        /// <summary>
        /// Configurações de velocidade na transferência de dados
        /// </summary>
        public int? BaudRate
        {
            get => baudRate;
            set => baudRate = value;
        }

        /// <summary>
        /// Configuração que informa quantos bits são atribuídos para definir a o final da transmissão de um byte
        /// </summary>
        public int? StopBits
        {
            get => stopBits;
            set => stopBits = value;
        }

        /// <summary>
        /// Configuração que diz se a comunicação é de 8 bits ou 7 bits
        /// </summary>
        public int? DataBits
        {
            get => dataBits;
            set => dataBits = value;
        }

        /// <summary>
        /// Configuração que diz o padrão de paridade da comunicação.
        /// 0 - Nenhum
        /// 1 - Ímpar
        /// 2 - Par
        /// 3 - Marca
        /// 4 - Espaço
        /// </summary>
        public int? Paridade
        {
            get => paridade;
            set => paridade = value;
        }
    }
}
