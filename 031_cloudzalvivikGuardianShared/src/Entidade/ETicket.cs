/*
 * Holds a ticket's state as a mutable object that gets its values from callers or from
 * serialization. It holds the plate, Emissor and Transportadora (each as a nullable sequence
 * number and as an object), state codes, origin and weighing weights, and child lists. Those lists
 * cover flows, operations, errors, items, documents, containers, periods and carretas, plus cloud
 * agenda and protocol numbers. Every property only reads and writes its own backing field, so
 * nothing here computes, validates or keeps two fields in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ETicket : EBase
    {

        private String placaCarreta;
        /// <summary>
        /// EmissorSequencial and Emissor are separate fields, so setting one leaves the other
        /// untouched. A caller that changes the emissor must set both or readers may see them
        /// disagree. The same holds for the Transportadora pair below.
        /// </summary>
        private Int32? emissorSequencial;
        private EEmissor emissor;
        private Int32? transportadoraSequencial;
        private ETransportadora transportadora;
        /// <summary>
        /// Estado and EstadoString are stored independently, and EstadoString is not derived from
        /// Estado here.
        /// </summary>
        private Int32 estado;
        private String estadoString;
        private String observacao;
        /// <summary>
        /// Data is a non-nullable DateTime, so an unset ticket reads DateTime.MinValue. DataCriacao
        /// below is nullable and reads null until assigned.
        /// </summary>
        private DateTime data;
        private String identificadorAssociado;
        private EFluxo fluxo;
        /// <summary>
        /// None of the lists is created in the constructor, so each list property reads null until
        /// a caller assigns one. Code that iterates them must check for null first.
        /// </summary>
        private List<EFluxoTicket> fluxoTicket;
        /// <summary>
        /// The origin weights and the weighing weights below have no enforced relation.
        /// </summary>
        private Double pesoOrigem;
        private Double pesoBrutoOrigem;
        private Double pesoMinimoOrigem;
        private Double pesoMaximoOrigem;
        private Double pesoTotalOrigem;
        /// <summary>
        /// PesoLiquido is not computed here: setting PesoBruto to 30000 and Tara to 12000 leaves
        /// PesoLiquido at its last assigned value, 0.0 on a new object.
        /// </summary>
        private Double pesoLiquido;
        private Double pesoBruto;
        private Double tara;
        private Double totalPesoEmbalagens;
        private String referenciaIntegracao;
        private List<EErrosOperacoesTicket> errosOperacoesTicket;
        private List<EOperacoesTicket> operacoesTicket;
        private List<EItensTicket> itensTicket;
        private List<EDocumentoTicket> documentosTicket;

        private Boolean pesagemFerroviaria;

        private List<EConteineresTicket> conteineresTicket;

        private String codigoContrato;
        private String descricaoContrato;

        private Boolean sincronizado;

        /// <summary>
        /// Nullable so that an absent creation time stays null instead of DateTime.MinValue.
        /// </summary>
        private DateTime? dataCriacao;
        private List<EPeriodosTicket> periodosTicket;

        /// <summary>
        /// AgendaCloud and ProtocoloCloud are non-nullable Int64, so a missing value reads 0.
        /// </summary>
        private Int64 agendaCloud;
        private Int64 protocoloCloud;
        /// <summary>
        /// This field is exposed through the MarcardoParaCancelar property, not through a property
        /// of its own name.
        /// </summary>
        private Boolean controleBaixarAgenda;
        private List<ECarreta> carretas;

        public ETicket() { }


        [DataMember]
        public String PlacaCarreta
        {
            get { return placaCarreta; }
            set { placaCarreta = value; }
        }
        [DataMember]
        public Int32? EmissorSequencial { get => emissorSequencial; set => emissorSequencial = value; }
        [DataMember]
        public EEmissor Emissor { get => emissor; set => emissor = value; }
        [DataMember]
        public Int32? TransportadoraSequencial { get => transportadoraSequencial; set => transportadoraSequencial = value; }
        [DataMember]
        public ETransportadora Transportadora { get => transportadora; set => transportadora = value; }
        [DataMember]
        public Int32 Estado
        {
            get { return estado; }
            set { estado = value; }
        }
        [DataMember]
        public String EstadoString { get => estadoString; set => estadoString = value; }
        [DataMember]
        public String Observacao
        {
            get { return observacao; }
            set { observacao = value; }
        }
        [DataMember]
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }
        [DataMember]
        public String IdentificadorAssociado
        {
            get { return identificadorAssociado; }
            set { identificadorAssociado = value; }
        }
        [DataMember]
        public EFluxo Fluxo { get => fluxo; set => fluxo = value; }
        [DataMember]
        public List<EFluxoTicket> FluxoTicket { get => fluxoTicket; set => fluxoTicket = value; }
        [DataMember]
        public Double PesoOrigem
        {
            get
            {
                return pesoOrigem;
            }

            set
            {
                pesoOrigem = value;
            }
        }
        [DataMember]
        public Double PesoBrutoOrigem
        {
            get
            {
                return pesoBrutoOrigem;
            }

            set
            {
                pesoBrutoOrigem = value;
            }
        }
        [DataMember]
        public Double PesoMinimoOrigem
        {
            get
            {
                return pesoMinimoOrigem;
            }

            set
            {
                pesoMinimoOrigem = value;
            }
        }
        [DataMember]
        public Double PesoMaximoOrigem
        {
            get
            {
                return pesoMaximoOrigem;
            }

            set
            {
                pesoMaximoOrigem = value;
            }
        }
        [DataMember]
        public Double PesoTotalOrigem
        {
            get
            {
                return pesoTotalOrigem;
            }

            set
            {
                pesoTotalOrigem = value;
            }
        }
        [DataMember]
        public Double PesoLiquido { get => pesoLiquido; set => pesoLiquido = value; }
        [DataMember]
        public Double PesoBruto { get => pesoBruto; set => pesoBruto = value; }
        [DataMember]
        public Double Tara { get => tara; set => tara = value; }
        [DataMember]
        public Double TotalPesoEmbalagens { get => totalPesoEmbalagens; set => totalPesoEmbalagens = value; }

        [DataMember]
        public String ReferenciaIntegracao { get => referenciaIntegracao; set => referenciaIntegracao = value; }
        [DataMember]
        public List<EErrosOperacoesTicket> ErrosOperacoesTicket { get => errosOperacoesTicket; set => errosOperacoesTicket = value; }

        [DataMember]
        public List<EOperacoesTicket> OperacoesTicket { get => operacoesTicket; set => operacoesTicket = value; }

        [DataMember]
        public List<EItensTicket> ItensTicket { get => itensTicket; set => itensTicket = value; }
        [DataMember]
        public List<EDocumentoTicket> DocumentosTicket { get => documentosTicket; set => documentosTicket = value; }

        [DataMember]
        public Boolean PesagemFerroviaria { get => pesagemFerroviaria; set => pesagemFerroviaria = value; }

        [DataMember]
        public List<EConteineresTicket> ConteineresTicket { get => conteineresTicket; set => conteineresTicket = value; }


        [DataMember]
        public String CodigoContrato { get => codigoContrato; set => codigoContrato = value; }
        [DataMember]
        public String DescricaoContrato { get => descricaoContrato; set => descricaoContrato = value; }
        [DataMember]
        public Boolean Sincronizado { get => sincronizado; set => sincronizado = value; }
        [DataMember]
        public DateTime? DataCriacao { get => dataCriacao; set => dataCriacao = value; }
        [DataMember]
        public List<EPeriodosTicket> PeriodosTicket { get => periodosTicket; set => periodosTicket = value; }
        [DataMember]
        public Int64 AgendaCloud { get => agendaCloud; set => agendaCloud = value; }
        [DataMember]
        public Int64 ProtocoloCloud { get => protocoloCloud; set => protocoloCloud = value; }
        /// <summary>
        /// Reads and writes controleBaixarAgenda; searches for either name must cover both.
        /// </summary>
        [DataMember]
        public Boolean MarcardoParaCancelar { get => controleBaixarAgenda; set => controleBaixarAgenda = value; }
        [DataMember]
        public List<ECarreta> Carretas { get => carretas; set => carretas = value; }
    }
}
