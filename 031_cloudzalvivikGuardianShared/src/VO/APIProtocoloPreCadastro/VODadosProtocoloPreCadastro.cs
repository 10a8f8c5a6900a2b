/*
 * Carries the data of a protocol pre-registration: vehicle plates, tag, flow, item, issuer,
 * carrier, driver and vehicle-type codes, the schedule, documents and extra fields. It extends the
 * empty CVODados and keeps each value in a private field behind a plain accessor, with no logic or
 * validation in code. Limits come only from the attributes: [StringLength] caps a string's length
 * when a validator runs, and a null string passes it.
 */
using cloud.zalvivik.Guardian.Shared.TO;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.VO.APICloudWS.VOsBase;

namespace cloud.zalvivik.Guardian.Shared.VO.APIProtocoloPreCadastro
{
    public class VODadosProtocoloPreCadastro : CVODados
    {
        /// <summary>
        /// Nullable, so an omitted Id stays null rather than becoming 0.
        /// </summary>
        private long? _Id;
        private string _PlacaVeiculo;
        private string _PlacaCarreta;
        private string _Identificador;
        private string _CodigoFluxo;
        private string _CodigoItem;
        private string _CodigoEmissor;
        private string _CodigoTransportadora;
        private string _CodigoMotorista;
        /// <summary>
        /// Not nullable: when absent it holds 0, so a 0 cannot be told apart from a missing
        /// schedule id.
        /// </summary>
        private long _IdAgenda;
        /// <summary>
        /// Nullable, so an absent schedule date stays null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? _DataAgendamento;
        /// <summary>
        /// The constructor does not create this list; it stays null until assigned, so iterate only
        /// after a null check.
        /// </summary>
        private List<DocumentoProtocolo> _Documentos;
        /// <summary>
        /// The only string property without [StringLength], so validation puts no cap on its
        /// length.
        /// </summary>
        private string _NumeroReferencia;
        private string _CodigoTipoVeiculo;
        /// <summary>
        /// Like Documentos, this is null unless assigned; each element's shape is defined by
        /// CampoAdicionalProtocoloTO.
        /// </summary>
        private List<CampoAdicionalProtocoloTO> _CamposAdicionais;

        public VODadosProtocoloPreCadastro() { }

        [DataMember]
        [SwaggerSchema(Description = "Chave primária interna de controle do pré-cadastro.")]
        public long? Id
        {
            get { return _Id; }
            set { _Id = value; }
        }

        /// <summary>
        /// At most 20 characters. Null or an empty string passes, since there is no [Required].
        /// </summary>
        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Placa do veículo principal.")]
        public string PlacaVeiculo
        {
            get { return _PlacaVeiculo; }
            set { _PlacaVeiculo = value; }
        }

        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Placa da carreta ou vagão associado.")]
        public string PlacaCarreta
        {
            get { return _PlacaCarreta; }
            set { _PlacaCarreta = value; }
        }

        /// <summary>
        /// Up to 24 characters, a longer cap than the plates.
        /// </summary>
        [DataMember]
        [StringLength(24)]
        [SwaggerSchema(Description = "Identificador (TAG) associado.")]
        public string Identificador
        {
            get { return _Identificador; }
            set { _Identificador = value; }
        }

        /// <summary>
        /// Allows up to 50 characters, the largest cap in this type.
        /// </summary>
        [DataMember]
        [StringLength(50)]
        [SwaggerSchema(Description = "Código do fluxo associado ao pré-cadastro.")]
        public string CodigoFluxo
        {
            get { return _CodigoFluxo; }
            set { _CodigoFluxo = value; }
        }

        /// <summary>
        /// Capped at 30 characters.
        /// </summary>
        [DataMember]
        [StringLength(30)]
        [SwaggerSchema(Description = "Código do item associado ao pré-cadastro.")]
        public string CodigoItem
        {
            get { return _CodigoItem; }
            set { _CodigoItem = value; }
        }

        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código do emissor associado ao pré-cadastro.")]
        public string CodigoEmissor
        {
            get { return _CodigoEmissor; }
            set { _CodigoEmissor = value; }
        }

        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código da transportadora associada ao pré-cadastro.")]
        public string CodigoTransportadora
        {
            get { return _CodigoTransportadora; }
            set { _CodigoTransportadora = value; }
        }

        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código do motorista associado ao pré-cadastro.")]
        public string CodigoMotorista
        {
            get { return _CodigoMotorista; }
            set { _CodigoMotorista = value; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Identificador da agenda no sistema.")]
        public long IdAgenda
        {
            get { return _IdAgenda; }
            set { _IdAgenda = value; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Data e hora do agendamento.")]
        public DateTime? DataAgendamento
        {
            get { return _DataAgendamento; }
            set { _DataAgendamento = value; }
        }

        /// <summary>
        /// Each DocumentoProtocolo carries its own [Required] and [StringLength] rules for its
        /// Descricao and PesoOrigem.
        /// </summary>
        [DataMember]
        [SwaggerSchema(Description = "Lista de documentos associados ao pré-cadastro.")]
        public List<DocumentoProtocolo> Documentos
        {
            get { return _Documentos; }
            set { _Documentos = value; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Número de referência associado ao pré-cadastro.")]
        public string NumeroReferencia
        {
            get { return _NumeroReferencia; }
            set { _NumeroReferencia = value; }
        }

        /// <summary>
        /// Shares the 20-character cap of the plates and the issuer, carrier and driver codes.
        /// </summary>
        [DataMember]
        [StringLength(20)]
        [SwaggerSchema(Description = "Código do tipo de veículo associado ao pré-cadastro.")]
        public string CodigoTipoVeiculo
        {
            get { return _CodigoTipoVeiculo; }
            set { _CodigoTipoVeiculo = value; }
        }

        [DataMember]
        [SwaggerSchema(Description = "Lista de campos adicionais para o pré-cadastro.")]
        public List<CampoAdicionalProtocoloTO> CamposAdicionais
        {
            get { return _CamposAdicionais; }
            set { _CamposAdicionais = value; }
        }
    }
}
