/*
 * Holds a ticket's data as plain get/set properties with no validation, defaults or logic, so
 * every value is whatever a caller last assigned. Related data is attached as nested objects and
 * as lists of other value objects. Several concepts appear twice, once as a whole object or number
 * and once as a separate code string, and the class does nothing to keep the two in step. The
 * parameterless constructor does nothing, so a caller builds an instance and then fills in the
 * properties it needs in any order.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO.APICloudWS
{
    /// <summary>
    /// Unlike the transporter and user value objects beside it, this class has no serialization or
    /// schema attributes, so nothing here marks members as required or sets length limits.
    /// </summary>
    public class CVOTicket
    {
        private string fCodigo;
        private string fPlacaCarreta;
        /// <summary>
        /// Transportadora and Emissor hold whole entity objects, while CodigoTransportadora and
        /// CodigoEmissor hold codes as strings. Setting one does not update the other, so a caller
        /// that changes the carrier or issuer must set both wherever both are read.
        /// </summary>
        private cloud.zalvivik.Guardian.Shared.Entidade.ETransportadora fTransportadora;
        private cloud.zalvivik.Guardian.Shared.Entidade.EEmissor fEmissor;
        /// <summary>
        /// Every list field starts null because nothing initializes it, so readers must check for
        /// null before iterating or adding. Setters store the caller's list reference, so later
        /// changes to that list show through the ticket.
        /// </summary>
        private List<cloud.zalvivik.Guardian.Shared.Entidade.EItem> fItem;
        private List<CVOItemTicketOut> fItemTicket;
        private List<CVODocumento> _Documentos;
        private string fObservacao;
        /// <summary>
        /// DataPesagem is a non-nullable DateTime, so an unset ticket reports DateTime.MinValue.
        /// DataCriacao and DataAlteracao instead stay null until assigned.
        /// </summary>
        private DateTime fDataPesagem;
        private CVOFatorCorrecaoOut fFatorCorrecao;
        private List<CVOCampoAdicionalTicket> _CamposAdicionais;
        private string fTagAssociado;
        /// <summary>
        /// Estado and EstadoAguardando are plain ints that default to 0. The class defines no
        /// mapping for their values, so 0 is both the default and a possibly meaningful value.
        /// </summary>
        private int fEstado;
        /// <summary>
        /// FluxoTicket, TipoOperacao and TipoFatorCorrecao are nullable, so absence can be told
        /// apart from 0. CalculoFatorCorrecao is a plain int that reads 0 when unset.
        /// CodigoFluxoTicket and CodigoCalculoFatorCorrecao are separate strings that are not
        /// derived from either.
        /// </summary>
        private int? fFluxoTicket;
        private int fCalculoFatorCorrecao;
        private int? fTipoOperacao;
        private int? fTipoFatorCorrecao;
        private List<CVOOperacaoTicket> fOperacaoTicket;
        private List<CVOReimpressoesTicket> fReimpressaoTicket;
        private List<CVOEmbalagensTicketOut> fEmbalagensTicket;
        private List<CVOFluxoTicketSequencia> fFluxoTicketSequencia;
        private string fCodigoEmissor;
        private string fCodigoTransportadora;
        private string fCodigoCalculoFatorCorrecao;
        private string fCodigoFluxoTicket;
        private int fSequencialDiario;
        private int fEstadoAguardando;
        private bool fPesagemManual;
        private bool fPesagemEmContingencia;
        private List<CVOIntegracaoOCR> fIntegracoesOCR;
        private string fMensagemRetornoWebMetodo;
        private bool fSincronizado;
        /// <summary>
        /// DiferencaOrigem, PesoBruto and Tara are decimal, while PesoLiquidoMaximoEstimado is
        /// double, so C# needs an explicit cast to compare or combine across them. PesoBruto - Tara
        /// uses lifted operators and yields a decimal?. For example, 30000 and 12000 give 18000,
        /// but 30000 and null give null. Comparing that result with PesoLiquidoMaximoEstimado
        /// requires converting one side.
        /// </summary>
        private decimal fDiferencaOrigem;
        private bool fBloqueiaBotoeira;
        private bool fPesagemFerroviaria;
        private string fReferenciaIntegracao;
        private int? fNumeroTotalCompartimentos;
        private int fTipoIdentificacaoCompartimento;
        /// <summary>
        /// All three marking flags default to false, so a newly built ticket is not marked for
        /// cancellation and is not marked on either the OCR or the driver side.
        /// </summary>
        private bool fMarcardoParaCancelar;
        private bool fOCRMarcardoParaNaoValida;
        private bool fMotoristaMarcardoParaNaoValida;
        /// <summary>
        /// NumeroTotalCompartimentos and NumeroConteineres are nullable counts stored separately
        /// from the Conteineres list. The class does not check that a count matches the number of
        /// list entries.
        /// </summary>
        private int? fNumeroConteineres;
        private List<CVOConteiner> fConteineres;
        private decimal? fPesoBruto;
        private decimal? fTara;
        private CVOHistoricoTara fHistoricoTara;
        /// <summary>
        /// SequencialAtualizacaoTara sits beside Tara and HistoricoTara, but the class does not
        /// change it when either of those is assigned.
        /// </summary>
        private int? fSequencialAtualizacaoTara;
        private CVOContrato fContrato;
        private List<CVOPeriodoTicket> fPeriodosTicket;
        /// <summary>
        /// TempoPermanencia is a nullable int whose unit is not stated here. The class neither
        /// computes it from DataCriacao, DataAlteracao or PeriodosTicket nor checks it against
        /// them.
        /// </summary>
        private int? fTempoPermanencia;
        private DateTime? fDataCriacao;
        private DateTime? fDataAlteracao;
        private List<CVOPlacaSecundariaOut> fCarretasSecundarias;
        private CVOCDCColetaOut fCDCColeta;
        /// <summary>
        /// AgendaCloud and ProtocoloCloud are non-nullable longs, so an instance that never had
        /// them assigned reads 0, which this class cannot tell apart from an assigned 0.
        /// </summary>
        private long fAgendaCloud;
        private long fProtocoloCloud;
        private double fPesoLiquidoMaximoEstimado;
        public string MensagemRetornoWebMetodo { get => fMensagemRetornoWebMetodo; set => fMensagemRetornoWebMetodo = value; }
        /// <summary>
        /// Sincronizado and MensagemRetornoWebMetodo are stored with the ticket data and travel
        /// with it, but no member here sets them.
        /// </summary>
        public bool Sincronizado { get => fSincronizado; set => fSincronizado = value; }
        public decimal DiferencaOrigem { get => fDiferencaOrigem; set => fDiferencaOrigem = value; }
        public bool BloqueiaBotoeira { get => fBloqueiaBotoeira; set => fBloqueiaBotoeira = value; }
        public bool PesagemFerroviaria { get => fPesagemFerroviaria; set => fPesagemFerroviaria = value; }
        public string ReferenciaIntegracao { get => fReferenciaIntegracao; set => fReferenciaIntegracao = value; }
        public int? NumeroTotalCompartimentos { get => fNumeroTotalCompartimentos; set => fNumeroTotalCompartimentos = value; }
        public int TipoIdentificacaoCompartimento { get => fTipoIdentificacaoCompartimento; set => fTipoIdentificacaoCompartimento = value; }
        public bool MarcardoParaCancelar { get => fMarcardoParaCancelar; set => fMarcardoParaCancelar = value; }
        public bool OCRMarcardoParaNaoValida { get => fOCRMarcardoParaNaoValida; set => fOCRMarcardoParaNaoValida = value; }
        public bool MotoristaMarcardoParaNaoValida { get => fMotoristaMarcardoParaNaoValida; set => fMotoristaMarcardoParaNaoValida = value; }
        public int? NumeroConteineres { get => fNumeroConteineres; set => fNumeroConteineres = value; }
        public List<CVOConteiner> Conteineres { get => fConteineres; set => fConteineres = value; }
        public decimal? PesoBruto { get => fPesoBruto; set => fPesoBruto = value; }
        public decimal? Tara { get => fTara; set => fTara = value; }
        public CVOHistoricoTara HistoricoTara { get => fHistoricoTara; set => fHistoricoTara = value; }
        public int? SequencialAtualizacaoTara { get => fSequencialAtualizacaoTara; set => fSequencialAtualizacaoTara = value; }
        public CVOContrato Contrato { get => fContrato; set => fContrato = value; }
        public List<CVOPeriodoTicket> PeriodosTicket { get => fPeriodosTicket; set => fPeriodosTicket = value; }
        public int? TempoPermanencia { get => fTempoPermanencia; set => fTempoPermanencia = value; }
        public DateTime? DataCriacao { get => fDataCriacao; set => fDataCriacao = value; }
        public DateTime? DataAlteracao { get => fDataAlteracao; set => fDataAlteracao = value; }
        public List<CVOPlacaSecundariaOut> CarretasSecundarias { get => fCarretasSecundarias; set => fCarretasSecundarias = value; }
        public CVOCDCColetaOut CDCColeta { get => fCDCColeta; set => fCDCColeta = value; }
        public long AgendaCloud { get => fAgendaCloud; set => fAgendaCloud = value; }
        public long ProtocoloCloud { get => fProtocoloCloud; set => fProtocoloCloud = value; }
        public double PesoLiquidoMaximoEstimado { get => fPesoLiquidoMaximoEstimado; set => fPesoLiquidoMaximoEstimado = value; }

        public List<CVOIntegracaoOCR> IntegracoesOCR { get => fIntegracoesOCR; set => fIntegracoesOCR = value; }
        public string CodigoEmissor
        {
            get
            {
                return this.fCodigoEmissor;
            }
            set
            {
                this.fCodigoEmissor = value;
            }
        }

        public string CodigoTransportadora
        {
            get
            {
                return this.fCodigoTransportadora;
            }
            set
            {
                this.fCodigoTransportadora = value;
            }
        }

        public string CodigoCalculoFatorCorrecao
        {
            get
            {
                return this.fCodigoCalculoFatorCorrecao;
            }
            set
            {
                this.fCodigoCalculoFatorCorrecao = value;
            }
        }

        public string CodigoFluxoTicket
        {
            get
            {
                return this.fCodigoFluxoTicket;
            }
            set
            {
                this.fCodigoFluxoTicket = value;
            }
        }

        public int SequencialDiario
        {
            get
            {
                return this.fSequencialDiario;
            }
            set
            {
                this.fSequencialDiario = value;
            }
        }

        public int EstadoAguardando
        {
            get
            {
                return this.fEstadoAguardando;
            }
            set
            {
                this.fEstadoAguardando = value;
            }
        }

        public bool PesagemManual
        {
            get
            {
                return this.fPesagemManual;
            }
            set
            {
                this.fPesagemManual = value;
            }
        }

        public bool PesagemEmContingencia
        {
            get
            {
                return this.fPesagemEmContingencia;
            }
            set
            {
                this.fPesagemEmContingencia = value;
            }
        }


        /// <summary>
        /// The constructor leaves every field at its type default: null for strings, objects, lists
        /// and nullable numbers; 0 for ints, longs, decimals and doubles; false for bools; and
        /// DateTime.MinValue for DataPesagem.
        /// </summary>
        public CVOTicket()
        {
        }

        public string Codigo
        {
            get
            {
                return this.fCodigo;
            }
            set
            {
                this.fCodigo = value;
            }
        }

        public string PlacaCarreta
        {
            get
            {
                return this.fPlacaCarreta;
            }
            set
            {
                this.fPlacaCarreta = value;
            }
        }

        public cloud.zalvivik.Guardian.Shared.Entidade.ETransportadora Transportadora
        {
            get
            {
                return this.fTransportadora;
            }
            set
            {
                this.fTransportadora = value;
            }
        }

        public cloud.zalvivik.Guardian.Shared.Entidade.EEmissor Emissor
        {
            get
            {
                return this.fEmissor;
            }
            set
            {
                this.fEmissor = value;
            }
        }

        /// <summary>
        /// Item and ItemTicket are independent lists. The class does not keep their counts, order
        /// or entries aligned.
        /// </summary>
        public List<cloud.zalvivik.Guardian.Shared.Entidade.EItem> Item
        {
            get
            {
                return this.fItem;
            }
            set
            {
                this.fItem = value;
            }
        }

        public List<CVOItemTicketOut> ItemTicket
        {
            get
            {
                return this.fItemTicket;
            }
            set
            {
                this.fItemTicket = value;
            }
        }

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

        public string Observacao
        {
            get
            {
                return this.fObservacao;
            }
            set
            {
                this.fObservacao = value;
            }
        }

        public DateTime DataPesagem
        {
            get
            {
                return this.fDataPesagem;
            }
            set
            {
                this.fDataPesagem = value;
            }
        }

        public CVOFatorCorrecaoOut FatorCorrecao
        {
            get
            {
                return this.fFatorCorrecao;
            }
            set
            {
                this.fFatorCorrecao = value;
            }
        }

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

        public string TagAssociado
        {
            get
            {
                return this.fTagAssociado;
            }
            set
            {
                this.fTagAssociado = value;
            }
        }

        public int Estado
        {
            get
            {
                return this.fEstado;
            }
            set
            {
                this.fEstado = value;
            }
        }

        public int? FluxoTicket
        {
            get
            {
                return this.fFluxoTicket;
            }
            set
            {
                this.fFluxoTicket = value;
            }
        }

        public int CalculoFatorCorrecao
        {
            get
            {
                return this.fCalculoFatorCorrecao;
            }
            set
            {
                this.fCalculoFatorCorrecao = value;
            }
        }

        public int? TipoOperacao
        {
            get
            {
                return this.fTipoOperacao;
            }
            set
            {
                this.fTipoOperacao = value;
            }
        }

        public int? TipoFatorCorrecao
        {
            get
            {
                return this.fTipoFatorCorrecao;
            }
            set
            {
                this.fTipoFatorCorrecao = value;
            }
        }

        public List<CVOOperacaoTicket> OperacaoTicket
        {
            get
            {
                return this.fOperacaoTicket;
            }
            set
            {
                this.fOperacaoTicket = value;
            }
        }

        public List<CVOReimpressoesTicket> ReimpressaoTicket
        {
            get
            {
                return this.fReimpressaoTicket;
            }
            set
            {
                this.fReimpressaoTicket = value;
            }
        }

        public List<CVOEmbalagensTicketOut> EmbalagensTicket
        {
            get
            {
                return this.fEmbalagensTicket;
            }
            set
            {
                this.fEmbalagensTicket = value;
            }
        }

        /// <summary>
        /// FluxoTicketSequencia is kept apart from FluxoTicket and CodigoFluxoTicket, and no
        /// ordering is imposed on its entries here.
        /// </summary>
        public List<CVOFluxoTicketSequencia> FluxoTicketSequencia
        {
            get
            {
                return this.fFluxoTicketSequencia;
            }
            set
            {
                this.fFluxoTicketSequencia = value;
            }
        }
    }
}
