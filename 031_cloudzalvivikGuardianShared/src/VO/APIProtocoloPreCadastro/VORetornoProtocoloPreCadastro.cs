using cloud.zalvivik.Guardian.Shared.Enums;
using cloud.zalvivik.Guardian.Shared.TO;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro
{
    /// <summary>
    /// Response record for an online pre-registration protocol. Every reference field may be null
    /// and every nullable value may be unset, so readers must check each one before use.
    /// </summary>
    public class VORetornoProtocoloPreCadastro
    {
        /// <summary>
        /// A plain int, so an unset Id reads as 0 rather than null.
        /// </summary>
        int _id;
        /// <summary>
        /// Nullable so that a record with no associated user can be told apart from user id 0.
        /// </summary>
        int? _idUsuario;
        string _placaVeiculo;
        string _placaCarreta;
        /// <summary>
        /// The 24-character limit on Identificador is only enforced where data-annotation
        /// validation runs. Plain assignment accepts any length.
        /// </summary>
        string _identificador;
        string _codigoFluxo;
        string _codigoItem;
        /// <summary>
        /// The list is null until assigned. An empty list and a missing list are different states.
        /// </summary>
        List<DocumentoProtocolo> _documentosOrigem;
        string _codigoEmissor;
        string _descricaoEmissor;
        string _documentoEmissor;
        string _codigoTransportadora;
        string _descricaoTransportadora;
        string _documentoTransportadora;
        string _codigoMotorista;
        string _nomeMotorista;
        string _cnhMotorista;
        string _documentoMotorista;
        string _rgMotorista;
        /// <summary>
        /// Non-nullable enums, so a record that never set these fields carries the enum's 0 value.
        /// </summary>
        EnumEstadoProtocoloPreCadastroOnline _estadoProtocolo;
        EnumEstadoAgendamento _estadoAgendamento;
        /// <summary>
        /// Defaults to 0 when no edit count was supplied.
        /// </summary>
        int _numeroEdicoes;
        /// <summary>
        /// Null until assigned. When present, it holds one message string per entry.
        /// </summary>
        List<string> _resultadoFeedbackGuardian;
        string _numeroTicket;
        /// <summary>
        /// The nullable dates in this class keep "not informed" separate from DateTime.MinValue.
        /// </summary>
        DateTime? _dataCriacaoTicket;
        DateTime? _dataAlteracaoLocal;
        /// <summary>
        /// Nullable long so that "no schedule" differs from schedule 0.
        /// </summary>
        long? _idAgenda;
        string _descricaoAgenda;
        /// <summary>
        /// Date, hour and expected date-time are stored independently. Nothing here keeps
        /// DataAgendamento plus HoraAgendamento consistent with DataHoraPrevista.
        /// </summary>
        DateTime? _dataAgendamento;
        /// <summary>
        /// The hour travels as free text. Its format is not checked in this type.
        /// </summary>
        string _horaAgendamento;
        DateTime? _dataHoraPrevista;

        string _urlRetorno;
        DateTime? _dataCadastro;
        DateTime? _dataAlteracao;
        string _numeroReferencia;

        string _codigoTipoVeiculo;
        /// <summary>
        /// Null until assigned, like the other lists in this class.
        /// </summary>
        List<CampoAdicionalProtocoloTO> _camposAdicionais;

        /// <summary>
        /// Identificador do protocolo online.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Identificador do protocolo online.")]
        public int Id { get => _id; set => _id = value; }

        /// <summary>
        /// Id do usuário que utilizou o Pre cadastro
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Id do usuário que utilizou o Pre cadastro")]
        public int? IdUsuario { get => _idUsuario; set => _idUsuario = value; }

        /// <summary>
        /// Placa do veículo
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Placa do veículo")]
        public string PlacaVeiculo { get => _placaVeiculo; set => _placaVeiculo = value; }

        /// <summary>
        /// Placa da carreta
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Placa da carreta")]
        public string PlacaCarreta { get => _placaCarreta; set => _placaCarreta = value; }

        /// <summary>
        /// Identificador (TAG) associado.
        /// </summary>
        [DataMember]
        [StringLength(24)]
        [SwaggerSchema(Description = "Identificador (TAG) associado.")]
        public string Identificador { get => _identificador; set => _identificador = value; }



        /// <summary>
        /// Código do fluxo
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do fluxo")]
        public string CodigoFluxo { get => _codigoFluxo; set => _codigoFluxo = value; }

        /// <summary>
        /// Código do item
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do item")]
        public string CodigoItem { get => _codigoItem; set => _codigoItem = value; }

        /// <summary>
        /// Lista de documentos do Pré cadastro
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Lista de documentos do Pré cadastro")]
        public List<DocumentoProtocolo> DocumentosOrigem { get => _documentosOrigem; set => _documentosOrigem = value; }

        /// <summary>
        /// Código do Emissor
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do Emissor")]
        public string CodigoEmissor { get => _codigoEmissor; set => _codigoEmissor = value; }

        /// <summary>
        /// Descrição ou nome do Emissor
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Descrição ou nome do Emissor")]
        public string DescricaoEmissor { get => _descricaoEmissor; set => _descricaoEmissor = value; }

        /// <summary>
        /// CPF ou CNPJ do Emissor
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "CPF ou CNPJ do Emissor")]
        public string DocumentoEmissor { get => _documentoEmissor; set => _documentoEmissor = value; }

        /// <summary>
        /// Código da Transportadora
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código da Transportadora")]
        public string CodigoTransportadora { get => _codigoTransportadora; set => _codigoTransportadora = value; }

        /// <summary>
        /// Descrição ou nome da Transportadora
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Descrição ou nome da Transportadora")]
        public string DescricaoTransportadora { get => _descricaoTransportadora; set => _descricaoTransportadora = value; }

        /// <summary>
        /// CPF ou CNPJ da Transportadora
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "CPF ou CNPJ da Transportadora")]
        public string DocumentoTransportadora { get => _documentoTransportadora; set => _documentoTransportadora = value; }

        /// <summary>
        /// Código do Motorista
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do Motorista")]
        public string CodigoMotorista { get => _codigoMotorista; set => _codigoMotorista = value; }

        /// <summary>
        /// Nome do Motorista
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Nome do Motorista")]
        public string NomeMotorista { get => _nomeMotorista; set => _nomeMotorista = value; }

        /// <summary>
        /// CNH do Motorista
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "CNH do Motorista")]
        public string CnhMotorista { get => _cnhMotorista; set => _cnhMotorista = value; }

        /// <summary>
        /// CPF do motorista
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "CPF do motorista")]
        public string DocumentoMotorista { get => _documentoMotorista; set => _documentoMotorista = value; }

        /// <summary>
        /// RG do Motorista
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "RG do Motorista")]
        public string RgMotorista { get => _rgMotorista; set => _rgMotorista = value; }

        /// <summary>
        /// Estado do Protocolo de Pré-Cadastro Online
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Estado do Protocolo de Pré-Cadastro Online")]
        public EnumEstadoProtocoloPreCadastroOnline EstadoProtocolo { get => _estadoProtocolo; set => _estadoProtocolo = value; }

        /// <summary>
        /// Estado do Agendamento
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Estado do Agendamento")]
        public EnumEstadoAgendamento EstadoAgendamento { get => _estadoAgendamento; set => _estadoAgendamento = value; }

        /// <summary>
        /// Número de edições
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Número de edições")]
        public int NumeroEdicoes { get => _numeroEdicoes; set => _numeroEdicoes = value; }

        /// <summary>
        /// Resultado do feedback Guardian
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Resultado do feedback Guardian")]
        public List<string> ResultadoFeedbackGuardian { get => _resultadoFeedbackGuardian; set => _resultadoFeedbackGuardian = value; }

        /// <summary>
        /// Número do ticket criado
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Número do ticket criado")]
        public string NumeroTicket { get => _numeroTicket; set => _numeroTicket = value; }

        /// <summary>
        /// Data da criação do Ticket
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data da criação do Ticket")]
        public DateTime? DataCriacaoTicket { get => _dataCriacaoTicket; set => _dataCriacaoTicket = value; }

        /// <summary>
        /// Data de alteração local
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de alteração local")]
        public DateTime? DataAlteracaoLocal { get => _dataAlteracaoLocal; set => _dataAlteracaoLocal = value; }

        /// <summary>
        /// Sequencial da agenda
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Sequencial da agenda")]
        public long? IdAgenda { get => _idAgenda; set => _idAgenda = value; }

        /// <summary>
        /// Descrição da agenda
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Descrição da agenda")]
        public string DescricaoAgenda { get => _descricaoAgenda; set => _descricaoAgenda = value; }

        /// <summary>
        /// Data do agendamento
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data do agendamento")]
        public DateTime? DataAgendamento { get => _dataAgendamento; set => _dataAgendamento = value; }

        /// <summary>
        /// Hora do agendamento
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Hora do agendamento")]
        public string HoraAgendamento { get => _horaAgendamento; set => _horaAgendamento = value; }

        /// <summary>
        /// Data e hora prevista
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data e hora prevista")]
        public DateTime? DataHoraPrevista { get => _dataHoraPrevista; set => _dataHoraPrevista = value; }

        /// <summary>
        /// URL para retorno da requisição
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "URL para retorno da requisição")]
        public string UrlRetorno { get => _urlRetorno; set => _urlRetorno = value; }

        /// <summary>
        /// Data de cadastro do protocolo online
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de cadastro do protocolo online")]
        public DateTime? DataCadastro { get => _dataCadastro; set => _dataCadastro = value; }

        /// <summary>
        /// Data de alteração do protocolo online
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Data de alteração do protocolo online")]
        public DateTime? DataAlteracao { get => _dataAlteracao; set => _dataAlteracao = value; }

        /// <summary>
        /// Número de referência
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Número de referência")]
        public string NumeroReferencia { get => _numeroReferencia; set => _numeroReferencia = value; }

        /// <summary>
        /// Código do tipo de veículo
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Código do tipo de veículo")]
        public string CodigoTipoVeiculo { get => _codigoTipoVeiculo; set => _codigoTipoVeiculo = value; }

        /// <summary>
        /// Lista de Campos Adicionais
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Lista de Campos Adicionais")]
        public List<CampoAdicionalProtocoloTO> CamposAdicionais { get => _camposAdicionais; set => _camposAdicionais = value; }

    }
}
