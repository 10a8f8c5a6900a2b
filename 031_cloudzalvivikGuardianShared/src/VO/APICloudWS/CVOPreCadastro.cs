using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using Swashbuckle.AspNetCore.Annotations;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
	/// <summary>
	/// Objeto utilizado na chamada para pré-cadastrar um ticket.
	/// </summary>
    public class CVOPreCadastro
    {
        #region Private Fields
		/// <summary>
		/// Each public property only reads and writes its own field. The one exception is
		/// Motorista, whose setter changes the object it receives.
		/// </summary>
		private string _Codigo;
		private string _PlacaCarreta;
		private string _PlacaVeiculo;
		private string _IdentificadorAssociado;
		private CVOTransportadora _Transportadora;
		private CVOEmissor _Emissor;
		private CVOPessoaIntegracao _Motorista;
		private List<CVOItemIntegracao> _Item;
		private List<CVODocumento> _Documentos;
		private string _Observacao;
		private CVOFatorCorrecao _FatorCorrecao;
		private List<CVOCampoAdicionalTicket> _CamposAdicionais;
		private string _UnidadeAposConversao;
		private string _TipoVeiculoCodigo;
		/// <summary>
		/// These nullable values use null to mean "not informed". This is different from false or
		/// 0, which are sent values. For example, AceitaPesoLiquidoZero = false is an explicit
		/// refusal, while null leaves the decision to the ticket setup.
		/// </summary>
		private bool? _AceitaPesoLiquidoZero;
		/// <summary>
		/// The dosage weights and PesoBruto are decimal, while the origin and initial weights are
		/// double. Converting between the two groups changes the numeric type and can change
		/// precision.
		/// </summary>
		private decimal? _PesoAlvo;
		private decimal? _Corte;
		private decimal? _DosagemLenta;
		private decimal? _PesoBruto;
		private double? _PesoBrutoOrigem;
		private double? _PesoMinimoOrigem;
		private double? _PesoMaximoOrigem;
		private double? _PesoTotalOrigem;
		private string _FluxoCodigo;
		private string _OperacaoDaPesagemInicial;
		private string _PerifericoDaPesagemInicial;
		private double? _PesoDaPesagemInicial;
		private DateTime? _DataDaPesagemInicial;
		private List<CVOEmbalagensTicket> _ListaEmbalagensTicket;
		private string _UsuarioLogin;
		private string _ReferenciaIntegracao;
		/// <summary>
		/// These ints and bools are not nullable. A field left out of the request arrives as 0 or
		/// false, and that cannot be told apart from an explicit 0 or false.
		/// </summary>
		private int _NumeroTotalCompartimentos;
		private int _TipoIdentificacaoCompartimento;
		private bool _MarcardoParaCancelar;
		private bool _OCRMarcardoParaNaoValida;
		private bool _MotoristaMarcardoParaNaoValida;
		private int? _NumeroConteineres;
		private List<CVOConteiner> _Conteineres;
		private List<CVOPontoFluxo> _PontosDoFluxo;
		private string _CodigoContrato;
		private string _CodigoCalculoFatorCorrecao;
		private List<CVOPlacaSecundaria> _CarretasSecundarias;
		private long? _AgendaCloud;

		#endregion Private Fields

		#region Public Constructors

		/// <summary>
		/// Nothing is set up here, so every list stays null until the caller sends it. Code that
		/// reads Item, Documentos, Conteineres or PontosDoFluxo must handle null as well as empty.
		/// </summary>
		public CVOPreCadastro()
        {
		}

        #endregion Public Constructors

        #region Public Properties
		/// <summary>
		/// Código do Ticket.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Código do Ticket.")]
		[StringLength(30)]
		public string Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				this._Codigo = value;
			}
		}

		/// <summary>
		/// Placa da carreta, algumas configurações do Guardian pedem essa informação.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Placa da carreta associada ao Ticket.")]
		[StringLength(20)]
		[Required()]
		public string PlacaCarreta
		{
			// Marked Required with a maximum of 20 characters. These limits are only checked when
			// DataAnnotations validation runs on the object; assigning the property directly does
			// not check them.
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
		/// Placa do veículo, algumas configurações do Guardian pedem essa informação.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Placa do veículo associado ao Ticket.")]
		[StringLength(20)]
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
		/// Identificação Associada, este campo é obrigatório quando a operação for: -7 - TAG, -8 - Transponder ou -9 - Código de Barras
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Identificação associada referente ao TAG, Transponder ou Código de Barras.")]
		[StringLength(250)]
		public string IdentificadorAssociado
		{
			get
			{
				return this._IdentificadorAssociado;
			}
			set
			{
				this._IdentificadorAssociado = value;
			}
		}

		/// <summary>
		/// Dados da Transportadora
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Dados da Transportadora associada ao Ticket.")]
		public CVOTransportadora Transportadora
		{
			get
			{
				return this._Transportadora;
			}
			set
			{
				this._Transportadora = value;
			}
		}

		/// <summary>
		/// Dados do Emissor
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Dados do Emissor associado ao Ticket.")]
		public CVOEmissor Emissor
		{
			get
			{
				return this._Emissor;
			}
			set
			{
				this._Emissor = value;
			}
		}

		/// <summary>
		/// Pessoa tipo Motorista
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Pessoa tipo Motorista associado ao Ticket.")]
		public CVOPessoaIntegracao Motorista
		{
			get
			{
				return this._Motorista;
			}
			set
			{
				// Any person set as the driver is flagged as a driver before it is stored. The
				// flag is set on the caller's own object, so the caller sees the change too. Null
				// is stored as is, without the flag.
				if (value != null)
				{
					value.Motorista = true;
				}
				this._Motorista = value;
			}
		}

		/// <summary>
		/// Lista de itens associados ao ticket, caso seja necessário.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Lista de itens associados ao Ticket.")]
		public List<CVOItemIntegracao> Item
		{
			get
			{
				return this._Item;
			}
			set
			{
				this._Item = value;
			}
		}

		/// <summary>
		/// Lista de documentos associados ao ticket, caso seja necessário.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Lista de documentos associados ao Ticket.")]
		public List<CVODocumento> Documentos
		{
			get
			{
				return this._Documentos;
			}
			set
			{
				this._Documentos = value;
			}
		}

		/// <summary>
		/// Observação do ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Observação do Ticket.")]
		[StringLength(8000)]
		public string Observacao
		{
			get
			{
				return this._Observacao;
			}
			set
			{
				this._Observacao = value;
			}
		}

		/// <summary>
		/// Novo fator de correção do ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Novo Fator de Correção do Ticket.")]
		public CVOFatorCorrecao FatorCorrecao
		{
			get
			{
				return this._FatorCorrecao;
			}
			set
			{
				this._FatorCorrecao = value;
			}
		}

		/// <summary>
		/// Campos adicionais associados ao ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Campos adicionais do Ticket.")]
		public List<CVOCampoAdicionalTicket> CamposAdicionais
		{
			get
			{
				return this._CamposAdicionais;
			}
			set
			{
				this._CamposAdicionais = value;
			}
		}

		/// <summary>
		/// Unidade para converter o peso do ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Unidade de Medida Após Conversão do Peso.")]
		[StringLength(10)]
		public string UnidadeAposConversao
		{
			get
			{
				return this._UnidadeAposConversao;
			}
			set
			{
				this._UnidadeAposConversao = value;
			}
		}

		/// <summary>
		/// Tipo Veículo associado ao ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Tipo do Veículo.")]
		[StringLength(20)]
		public string TipoVeiculoCodigo
		{
			get
			{
				return this._TipoVeiculoCodigo;
			}
			set
			{
				this._TipoVeiculoCodigo = value;
			}
		}

		/// <summary>
		/// Quando passar true indica que o resultado do Peso Líquido na Pesagem Final pode ser 0 para esse veículo
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Indica se o resultado do Peso Líquido na Pesagem Final pode ser 0 para esse veículo.")]
		public Nullable<bool> AceitaPesoLiquidoZero
		{
			get
			{
				return this._AceitaPesoLiquidoZero;
			}
			set
			{
				this._AceitaPesoLiquidoZero = value;
			}
		}

		/// <summary>
		/// Peso Alvo que deve ser passado que será o peso para concluir o processo na “Dosagem” = Valor passado terá prioridade ao valor cadastrado no ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso Alvo da Dosagem.")]
		public Nullable<decimal> PesoAlvo
		{
			// When informed, this value takes priority over the target weight registered on the
			// ticket. Corte and DosagemLenta work the same way for their own values.
			get
			{
				return this._PesoAlvo;
			}
			set
			{
				this._PesoAlvo = value;
			}
		}

		/// <summary>
		/// Peso que deve ser passado que será o peso desconsiderado para concluir o processo na Dosagem = Valor passado terá prioridade ao valor cadastrado no ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso para Corte da Dosagem.")]
		public Nullable<decimal> Corte
		{
			get
			{
				return this._Corte;
			}
			set
			{
				this._Corte = value;
			}
		}

		/// <summary>
		/// Peso que deve ser passado que será o peso que deve ser iniciado dosagem lenta na “Dosagem”. = Valor passado terá prioridade ao valor cadastrado no ticket
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso de início da dosagem lenta.")]
		public Nullable<decimal> DosagemLenta
		{
			get
			{
				return this._DosagemLenta;
			}
			set
			{
				this._DosagemLenta = value;
			}
		}

		/// <summary>
		/// Peso máximo bruto do veículo que será utilizado para verificar se o veículo passou, do peso máximo bruto definido pelo usuário.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso bruto máximo do veículo.")]
		public Nullable<decimal> PesoBruto
		{
			get
			{
				return this._PesoBruto;
			}
			set
			{
				this._PesoBruto = value;
			}
		}

		/// <summary>
		/// PesoBrutoOrigem deve ser utilizado apenas para informar a terceiros qual era o peso de origem de referência para a checagem de peso total em uma primeira pesagem do veículo.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso de referência para checagem do peso total na primeira pesagem do veículo.")]
		public Nullable<double> PesoBrutoOrigem
		{
			get
			{
				return this._PesoBrutoOrigem;
			}
			set
			{
				this._PesoBrutoOrigem = value;
			}
		}

		/// <summary>
		/// Este campo deve ser utilizado apenas para inconsistência de carga.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso mínimo origem.")]
		public Nullable<double> PesoMinimoOrigem
		{
			get
			{
				return this._PesoMinimoOrigem;
			}
			set
			{
				this._PesoMinimoOrigem = value;
			}
		}

		/// <summary>
		/// Este campo deve ser utilizado apenas para inconsistência de carga.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso máximo origem.")]
		public Nullable<double> PesoMaximoOrigem
		{
			get
			{
				return this._PesoMaximoOrigem;
			}
			set
			{
				this._PesoMaximoOrigem = value;
			}
		}

		/// <summary>
		/// Este campo deve ser utilizado apenas para inconsistência de carga, normalmente ele estará zerado, mesmo com documentos.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso de origem total - Soma de todos os documentos adicionados à lista de documentos do ticket.")]
		public Nullable<double> PesoTotalOrigem
		{
			get
			{
				return this._PesoTotalOrigem;
			}
			set
			{
				// The schema text calls this value the sum of the document weights, but nothing
				// here calculates it. It holds whatever value is assigned.
				this._PesoTotalOrigem = value;
			}
		}

		/// <summary>
		/// Código do Fluxo. Caso seja informado o campo "PontoFluxo", o campo 'FluxoCodigo' passa a ser obrigatório.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Código do Fluxo Associado. Obrigatório caso seja informado o campo 'PontoFluxo'.")]
		[StringLength(50)]
		public string FluxoCodigo
		{
			get
			{
				return this._FluxoCodigo;
			}
			set
			{
				// Must be informed when flow points are sent. That rule is not checked in this
				// class.
				this._FluxoCodigo = value;
			}
		}

		/// <summary>
		/// Operação a ser registrada como pesagem inicial, sendo necessário para um pré-cadastro que sempre será uma saída ("PesoInicial"), ex.: 1001, 9999, etc.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Operação a ser registrada como pesagem inicial. Obrigatório quando for informar peso da pesagem inicial.")]
		public string OperacaoDaPesagemInicial
		{
			get
			{
				return this._OperacaoDaPesagemInicial;
			}
			set
			{
				this._OperacaoDaPesagemInicial = value;
			}
		}

		/// <summary>
		/// Balança ou MCA a ser registrado na pesagem inicial, sendo necessário para um pré-cadastro que sempre será uma saída ("PesoInicial"), com informação de peso inicial informada, ex.: 1001, 9999, etc.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Balança ou MCA a ser registrado na pesagem inicial. Obrigatório quando for informar peso da pesagem inicial.")]
		public string PerifericoDaPesagemInicial
		{
			get
			{
				return this._PerifericoDaPesagemInicial;
			}
			set
			{
				this._PerifericoDaPesagemInicial = value;
			}
		}

		/// <summary>
		/// Peso da Pesagem Inicial, ao ser informado um peso para a pesagem inicial, obrigatoriamente deve ser maior que 0(zero).
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Peso da Pesagem Inicial. Quando informado o peso, obrigatoriamente deve ser maior que 0 (zero).")]
		public Nullable<double> PesoDaPesagemInicial
		{
			get
			{
				return this._PesoDaPesagemInicial;
			}
			set
			{
				// When informed, this weight must be greater than zero, and
				// OperacaoDaPesagemInicial and PerifericoDaPesagemInicial are then also expected.
				// None of this is checked in this class. For example, 0.0 is stored here as is.
				this._PesoDaPesagemInicial = value;
			}
		}

		/// <summary>
		/// Data e Hora da Pesagem Inicial
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Data e Hora da Pesagem Inicial.")]
		public Nullable<DateTime> DataDaPesagemInicial
		{
			get
			{
				return this._DataDaPesagemInicial;
			}
			set
			{
				// DateTime? keeps the Kind it was given, so the caller decides whether this value
				// is local time or UTC.
				this._DataDaPesagemInicial = value;
			}
		}

		/// <summary>
		/// Lista de embalagens associadas ao Ticket.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Lista de embalagens associadas ao Ticket.")]
		public List<CVOEmbalagensTicket> ListaEmbalagensTicket
		{
			get
			{
				return this._ListaEmbalagensTicket;
			}
			set
			{
				this._ListaEmbalagensTicket = value;
			}
		}

		/// <summary>
		/// Login do usuário.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Login do usuário que realizou a operação.")]
		public string UsuarioLogin
		{
			get
			{
				return this._UsuarioLogin;
			}
			set
			{
				this._UsuarioLogin = value;
			}
		}

		/// <summary>
		/// Este campo refere-se a um código vindo da integração. Uma informação do Cliente.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Este campo refere-se a um código vindo da integração. É uma informação do Cliente.")]
		[StringLength(30)]
		public string ReferenciaIntegracao
		{
			get
			{
				return this._ReferenciaIntegracao;
			}
			set
			{
				this._ReferenciaIntegracao = value;
			}
		}

		/// <summary>
		/// Este campo refere-se a quantidade total de compartimentos para o carregamento.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Número total de compartimentos.")]
		public int NumeroTotalCompartimentos
		{
			get
			{
				return this._NumeroTotalCompartimentos;
			}
			set
			{
				this._NumeroTotalCompartimentos = value;
			}
		}

		/// <summary>
		/// Tipo de identificação de compartimentos.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Tipo de identificação de compartimentos.")]
		public int TipoIdentificacaoCompartimento
		{
			get
			{
				return this._TipoIdentificacaoCompartimento;
			}
			set
			{
				this._TipoIdentificacaoCompartimento = value;
			}
		}

		/// <summary>
		/// Este campo indica se o ticket está marcado para ser cancelado na última operação do fluxo.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Indica se o ticket está marcado para ser cancelado na última operação do fluxo.")]
		public bool MarcardoParaCancelar
		{
			get
			{
				return this._MarcardoParaCancelar;
			}
			set
			{
				this._MarcardoParaCancelar = value;
			}
		}

		/// <summary>
		/// Este campo indica se o OCR não será validado na identificação no "Ponto de Controle" onde ocorreu o erro de OCR
		/// uma única vez.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Indica se o OCR não será validado na identificação no 'Ponto de Controle' onde ocorreu o erro de OCR uma única vez.")]
		public bool OCRMarcardoParaNaoValida
		{
			get
			{
				return this._OCRMarcardoParaNaoValida;
			}
			set
			{
				this._OCRMarcardoParaNaoValida = value;
			}
		}

		/// <summary>
		/// Este campo indica se as verificações de motorista não serão realizadas na próxima identificação.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Indica se as verificações de motorista não serão realizadas na próxima identificação.")]
		public bool MotoristaMarcardoParaNaoValida
		{
			get
			{
				return this._MotoristaMarcardoParaNaoValida;
			}
			set
			{
				this._MotoristaMarcardoParaNaoValida = value;
			}
		}

		/// <summary>
		/// Quantidade de conteineres foi informado para este ticket. Utilizado para fim de dupla checagem
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Quantidade de contêineres informados para este ticket. Utilizado para fim de dupla checagem.")]
		public Nullable<int> NumeroConteineres
		{
			get
			{
				return this._NumeroConteineres;
			}
			set
			{
				// Meant to be cross-checked against the number of items in Conteineres. For
				// example, NumeroConteineres = 2 with three containers in the list is a mismatch.
				// This class does not compare the two.
				this._NumeroConteineres = value;
			}
		}

		/// <summary>
		/// Lista de conteineres associados ao ticket, caso seja necessário.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Lista de contêineres associados ao Ticket.")]
		public List<CVOConteiner> Conteineres
		{
			get
			{
				return this._Conteineres;
			}
			set
			{
				this._Conteineres = value;
			}
		}

		/// <summary>
		/// Lista de Pontos do fluxo
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Lista de pontos do fluxo.")]
		public List<CVOPontoFluxo> PontosDoFluxo
		{
			get
			{
				return this._PontosDoFluxo;
			}
			set
			{
				this._PontosDoFluxo = value;
			}
		}

		/// <summary>
		/// Código do contrato a ser movimentado. Utilizado para a movimentação por contrato, neste caso um relacionamento entre guardian e contrato é criado.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Código do contrato. Ao passar o código do contrato, cria um relacionamento entre contrato e ticket.")]
		public string CodigoContrato
		{
			get
			{
				return this._CodigoContrato;
			}
			set
			{
				this._CodigoContrato = value;
			}
		}

		/// <summary>
		/// Informação do código do cálculo registrado no "Cadastro de Cálculos" que vai ser associado ao pré-cadastro sendo levado em consideração a "Data/Hora Ponto de Controle" que será recebido nesse momento.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Código do cálculo registrado no 'Cadastro de Cálculos', que vai ser associado ao pré-cadastro.")]
		public string CodigoCalculoFatorCorrecao
		{
			get
			{
				return this._CodigoCalculoFatorCorrecao;
			}
			set
			{
				this._CodigoCalculoFatorCorrecao = value;
			}
		}

		/// <summary>
		/// Secondary trailers, in addition to PlacaCarreta. Null means none were sent.
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Lista de carretas associadas ao ticket.")]
		public List<CVOPlacaSecundaria> CarretasSecundarias
		{
			get
			{
				return this._CarretasSecundarias;
			}
			set
			{
				this._CarretasSecundarias = value;
			}
		}

		/// <summary>
		/// Código da Agenda no Guardian Cloud. Ao informar este campo será debitado uma vaga do agendamento
		/// </summary>
		[DataMember()]
		[SwaggerSchema(Description = "Código da Agenda no Guardian Cloud, utilizado para o débito de vagas de agendamento.")]
		public long? AgendaCloud
		{
			get
			{
				return this._AgendaCloud;
			}
			set
			{
				// When informed, one slot of the schedule is used up. Sending the same request
				// again can therefore use up more than one slot.
				this._AgendaCloud = value;
			}
		}
		#endregion Public Properties
	}
}
