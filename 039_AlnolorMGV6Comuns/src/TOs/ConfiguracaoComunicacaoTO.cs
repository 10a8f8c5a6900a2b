/*
 * Carries one communication request: its kind, the target scales, departments and per-data-type
 * options, the retry count, scheduling, the requesting machine and the request state. The
 * constructor fills in every default, so a new instance is already a pending request for all
 * scales. OpcoesDeComunicacao is loaded lazily through SelecionaTOsPorIdHandler, which receives
 * Codigo as an integer and NumeroDaUnicadeDeNegocio. For that reason, the handler and the business
 * unit number must be set before the first read.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Descrição resumida de ConfiguracaoComunicacaoTO.
    /// </summary>
    [Serializable]
    public class ConfiguracaoComunicacaoTO : AbstractTO
    {
        /// <summary>
        /// Callback that OpcoesDeComunicacao invokes with this TO's integer id and business unit
        /// number. While it is null, the getter only hands back whatever the setter last stored.
        /// </summary>
        public SelecionaTOsPorIdHandler<OpcoesComunicacaoTO> SelecionaTOsPorIdHandler;

        #region Declaração de atributos

        private TipoConfiguracaoComunicacaoEnum FTipo = TipoConfiguracaoComunicacaoEnum.Transmissao;
        private TipoEnvioEnum FTipoEnvio = TipoEnvioEnum.TodasBalancas;
        private String FPrograma = String.Empty;
        /// <summary>
        /// The constructor assigns Data again, so the value that sticks is the time the constructor
        /// body ran.
        /// </summary>
        private DateTime FData = DateTime.Now;
        private Boolean FSimultaneidade;
        /// <summary>
        /// The constructor overwrites this zero with 5, so a new instance carries 5 tries.
        /// </summary>
        private Int32 FNumeroTentativas = 0;
        private Boolean FAgendamento;

        /// <summary>
        /// The constructor gives this an empty list. FListaCodigosDepartamentos gets no such
        /// assignment and stays null until it is set.
        /// </summary>
        private List<Int32> FListaCodigosBalancas;
        private List<Int32> FListaCodigosDepartamentos;
        /// <summary>
        /// Keys are unique, so each TipoDadoEnum can map to only one OpcoesComunicacaoEnum.
        /// </summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaOpcoesComunicacao;

        /// <summary>
        /// Cache behind OpcoesDeComunicacao. It holds either the handler's last non-null result or
        /// the value the setter assigned.
        /// </summary>
        private IEnumerable<OpcoesComunicacaoTO> _opcoesDeComunicacao;

        private EstadoComunicacaoEnum FEstadoSolicitacao;

        #endregion

        #region Construtores
        /// <summary>
        /// Sets the defaults: current time, an empty scale list, an empty option map, 5 tries,
        /// program "MGV6", no simultaneity, all scales, no scheduling, serial port 0, empty strings
        /// and a pending state.
        /// </summary>
        public ConfiguracaoComunicacaoTO()
        {
            this.Data = DateTime.Now;
            this.ListaCodigosBalancas = new List<Int32>();
            this.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            this.NumeroTentativas = 5;
            this.Programa = "MGV6";
            this.Simultaneidade = false;
            this.TipoEnvio = TipoEnvioEnum.TodasBalancas;
            // Records the name of the machine that built the request, taken at construction time.
            this.Solicitante = Environment.MachineName;
            this.Agendamento = false;
            this.PortaSerialGerencRede = 0;
            this.VersaoGerencRede = String.Empty;
            this.EstadoSolicitacao = EstadoComunicacaoEnum.Pendente;
            this.EstadoSolicitacaoTraduzido = string.Empty;
            this.EstadoSolicitacaoBalTraduzido = string.Empty;
        }
        #endregion

        #region Declaração de propriedades

        public TipoConfiguracaoComunicacaoEnum Tipo
        {
            get { return this.FTipo; }
            set { this.FTipo = value; }
        }
        public TipoEnvioEnum TipoEnvio
        {
            get { return this.FTipoEnvio; }
            set { this.FTipoEnvio = value; }
        }
        public String Programa
        {
            get { return this.FPrograma; }
            set { this.FPrograma = value; }
        }
        public DateTime Data
        {
            get { return this.FData; }
            set { this.FData = value; }
        }
        public Boolean Simultaneidade
        {
            get { return this.FSimultaneidade; }
            set { this.FSimultaneidade = value; }
        }
        public Int32 NumeroTentativas
        {
            get { return this.FNumeroTentativas; }
            set { this.FNumeroTentativas = value; }
        }
        public Boolean Agendamento
        {
            get { return this.FAgendamento; }
            set { this.FAgendamento = value; }
        }
        /// <summary>
        /// The setter accepts null, which replaces the empty list from the constructor.
        /// </summary>
        public List<Int32> ListaCodigosBalancas
        {
            get { return this.FListaCodigosBalancas; }
            set { this.FListaCodigosBalancas = value; }
        }
        /// <summary>
        /// Null by default, so callers must check it before enumerating.
        /// </summary>
        public List<Int32> ListaCodigosDepartamentos
        {
            get { return this.FListaCodigosDepartamentos; }
            set { this.FListaCodigosDepartamentos = value; }
        }
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaOpcoesComunicacao
        {
            get { return this.FListaOpcoesComunicacao; }
            set { this.FListaOpcoesComunicacao = value; }
        }

        /// <summary>
        /// Passed as the second argument to SelecionaTOsPorIdHandler. Changing it after the options
        /// are cached does not reload them.
        /// </summary>
        public int NumeroDaUnicadeDeNegocio { get; set; }

        public IEnumerable<OpcoesComunicacaoTO> OpcoesDeComunicacao
        {
            get
            {
                // Calls the handler only when the cache is null. For example, Codigo "12" with
                // unit 3 invokes the handler with 12 and 3. A null result leaves the cache empty,
                // so the next read calls the handler again. A null Codigo converts to 0, and a
                // non-numeric Codigo makes Convert.ToInt32 throw FormatException.
                if (SelecionaTOsPorIdHandler != null)
                    _opcoesDeComunicacao = _opcoesDeComunicacao ??
                                           SelecionaTOsPorIdHandler.Invoke(Convert.ToInt32(Codigo),
                                                                           NumeroDaUnicadeDeNegocio);
                return _opcoesDeComunicacao;
            }
            set
            {
                // Replaces the cache. Assigning null forces a fresh handler call on the next read,
                // provided a handler is set.
                _opcoesDeComunicacao = value;
            }
        }
        public string Solicitante { get; set; }

        /// <summary>
        /// Esta propriedade informa quando um dos objetos de classe deriada a 
        /// AbstractTO possui alguma descrição para informar o usuário;
        /// Caso isto não seja necessário retorne o nome da tabela que o objeto 
        /// está encapsulando.
        /// </summary>
        public override String DescricaoTO
        {
            // Uses the record's Codigo as its display text.
            get { return this.Codigo; }
        }

        public Int32 PortaSerialGerencRede { get; set; }

        public String VersaoGerencRede { get; set; }

        /// <summary>
        /// Both translated state texts start empty. Nothing here keeps them in step with
        /// EstadoSolicitacao.
        /// </summary>
        public String EstadoSolicitacaoTraduzido { get; set; }
        public String EstadoSolicitacaoBalTraduzido { get; set; }

        public EstadoComunicacaoEnum EstadoSolicitacao
        {
            get { return FEstadoSolicitacao; }
            set { FEstadoSolicitacao = value; }
        }

        #endregion
    }
}
