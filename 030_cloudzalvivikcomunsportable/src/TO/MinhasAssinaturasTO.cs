/*
 * Gathers what is shown about one subscription into a single settable object. It covers
 * subscription, organization, product, plan and billing identifiers with their descriptions, term
 * dates, negotiated contract values, usage limits, license data and several flags. No member
 * computes, validates or cross-checks another, and each accessor only stores or returns its own
 * backing field. Ids that come paired with a text are set independently, so keeping each pair
 * consistent is up to whoever fills the object. Examples are IdProduto/Produto, IdPlano/Plano,
 * SituacaoCobrancaId/SituacaoCobranca and TipoAssinatura/TipoAssinaturaDescricao.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class MinhasAssinaturasTO
    {
        private int _idAssinatura;

        public int IdAssinatura
        {
            get { return _idAssinatura; }
            set { _idAssinatura = value; }
        }

        private int _idOrganizacao;

        public int IdOrganizacao
        {
            get { return _idOrganizacao; }
            set { _idOrganizacao = value; }
        }

        private string _descricaoAssinatura;

        public string DescricaoAssinatura
        {
            get { return _descricaoAssinatura; }
            set { _descricaoAssinatura = value; }
        }

        private string _descricaoOrganizacao;

        public string DescricaoOrganizacao
        {
            get { return _descricaoOrganizacao; }
            set { _descricaoOrganizacao = value; }
        }

        /// <summary>
        /// DataCriacaoAssinatura is non-nullable, so an object built without it reports
        /// DateTime.MinValue as the creation date.
        /// </summary>
        private DateTime _dataCriacaoAssinatura;

        public DateTime DataCriacaoAssinatura
        {
            get { return _dataCriacaoAssinatura; }
            set { _dataCriacaoAssinatura = value; }
        }

        private int _idProduto;

        public int IdProduto
        {
            get { return _idProduto; }
            set { _idProduto = value; }
        }

        private string _produto;

        public string Produto
        {
            get { return _produto; }
            set { _produto = value; }
        }

        private int _tipoAssinatura;

        public int TipoAssinatura
        {
            get { return _tipoAssinatura; }
            set { _tipoAssinatura = value; }
        }

        private string _tipoAssinaturaDescricao;

        public string TipoAssinaturaDescricao
        {
            get { return _tipoAssinaturaDescricao; }
            set { _tipoAssinaturaDescricao = value; }
        }

        private int _idPlano;

        public int IdPlano
        {
            get { return _idPlano; }
            set { _idPlano = value; }
        }

        private string _plano;

        public string Plano
        {
            get { return _plano; }
            set { _plano = value; }
        }

        private string _situacaoCobranca;

        public string SituacaoCobranca
        {
            get { return _situacaoCobranca; }
            set { _situacaoCobranca = value; }
        }

        private int _situacaoCobrancaId;

        public int SituacaoCobrancaId
        {
            get { return _situacaoCobrancaId; }
            set { _situacaoCobrancaId = value; }
        }

        /// <summary>
        /// The four term dates are DateTime?, so null means the date was not filled, which differs
        /// from DateTime.MinValue. Check HasValue before using .Value, which throws
        /// InvalidOperationException when the date is null.
        /// </summary>
        private DateTime? _dataTerminoDemonstracaoDegustacao;

        public DateTime? DataTerminoDemonstracaoDegustacao
        {
            get { return _dataTerminoDemonstracaoDegustacao; }
            set { _dataTerminoDemonstracaoDegustacao = value; }
        }

        private DateTime? _dataTerminoGratuita;

        public DateTime? DataTerminoGratuita
        {
            get { return _dataTerminoGratuita; }
            set { _dataTerminoGratuita = value; }
        }

        private DateTime? _dataTerminoDesativada;

        public DateTime? DataTerminoDesativada
        {
            get { return _dataTerminoDesativada; }
            set { _dataTerminoDesativada = value; }
        }

        private DateTime? _dataVencimentoTeste;

        public DateTime? DataVencimentoTeste
        {
            get { return _dataVencimentoTeste; }
            set { _dataVencimentoTeste = value; }
        }

        /// <summary>
        /// The three customer and contract strings are stored verbatim, with no format or length
        /// checks.
        /// </summary>
        private string _codigoClienteSAP;

        public string CodigoClienteSAP
        {
            get { return _codigoClienteSAP; }
            set { _codigoClienteSAP = value; }
        }

        private string _razaoClienteSAP;

        public string RazaoClienteSAP
        {
            get { return _razaoClienteSAP; }
            set { _razaoClienteSAP = value; }
        }

        private string _contratoSAP;

        public string ContratoSAP
        {
            get { return _contratoSAP; }
            set { _contratoSAP = value; }
        }

        /// <summary>
        /// The negotiated value is kept as a string, so its formatting and decimal separator come
        /// from the producer. No arithmetic or culture-specific parsing happens here.
        /// </summary>
        private string _valorNegociadoString;

        public string ValorNegociadoString
        {
            get { return _valorNegociadoString; }
            set { _valorNegociadoString = value; }
        }

        /// <summary>
        /// Unlike the term dates above, DataBaseReajuste and DataFimContrato are non-nullable, and
        /// an unset one reads DateTime.MinValue. A test such as DataFimContrato &lt; DateTime.Today
        /// is therefore true for a contract whose end was never filled.
        /// </summary>
        private DateTime _dataBaseReajuste;

        public DateTime DataBaseReajuste
        {
            get { return _dataBaseReajuste; }
            set { _dataBaseReajuste = value; }
        }

        private DateTime _dataFimContrato;

        public DateTime DataFimContrato
        {
            get { return _dataFimContrato; }
            set { _dataFimContrato = value; }
        }

        private string _observacaoValorNegociado;

        public string ObservacaoValorNegociado
        {
            get { return _observacaoValorNegociado; }
            set { _observacaoValorNegociado = value; }
        }

        private string _indiceDeReajuste;

        public string IndiceDeReajuste
        {
            get { return _indiceDeReajuste; }
            set { _indiceDeReajuste = value; }
        }

        /// <summary>
        /// The limit counters are plain ints defaulting to 0. Nothing here separates a zero limit
        /// from one that was never set, and negative values are not rejected.
        /// </summary>
        private int _limiteSms;

        public int LimiteSms
        {
            get { return _limiteSms; }
            set { _limiteSms = value; }
        }

        private int _limiteWhatsApp;

        public int LimiteWhatsApp
        {
            get { return _limiteWhatsApp; }
            set { _limiteWhatsApp = value; }
        }

        private int _limitePushNotification;

        public int LimitePushNotification
        {
            get { return _limitePushNotification; }
            set { _limitePushNotification = value; }
        }

        private int _limiteChamadasApiAzure;
        public int LimiteChamadasApiAzure
        {
            get { return _limiteChamadasApiAzure; }
            set { _limiteChamadasApiAzure = value; }
        }

        /// <summary>
        /// The LicencaLMP_ group stores license data as given. LicencaLMP_DiasVigencia is its only
        /// numeric member and is not tied to any date in this class.
        /// </summary>
        private string _licencaLMP_Identificacao;
        public string LicencaLMP_Identificacao
        {
            get { return _licencaLMP_Identificacao; }
            set { _licencaLMP_Identificacao = value; }
        }

        private string _licencaLMP_Chave;

        public string LicencaLMP_Chave
        {
            get { return _licencaLMP_Chave; }
            set { _licencaLMP_Chave = value; }
        }

        private string _licencaLMP_UsoFailover;

        public string LicencaLMP_UsoFailover
        {
            get { return _licencaLMP_UsoFailover; }
            set { _licencaLMP_UsoFailover = value; }
        }
        private int _licencaLMP_DiasVigencia;

        public int LicencaLMP_DiasVigencia
        {
            get { return _licencaLMP_DiasVigencia; }
            set { _licencaLMP_DiasVigencia = value; }
        }
        private string _licencaLMP_Situacao;

        public string LicencaLMP_Situacao
        {
            get { return _licencaLMP_Situacao; }
            set { _licencaLMP_Situacao = value; }
        }

        private int _armazenamentoBackup;
        public int ArmazenamentoBackup
        {
            get { return _armazenamentoBackup; }
            set { _armazenamentoBackup = value; }
        }

        /// <summary>
        /// The boolean flags in this class default to false, so an object built without them reads
        /// as every flag off. They are this one, BackupAtivo, ExisteNovidade,
        /// UtilizaTreinamentoPersonalizado and UsuarioAdmAssinatura.
        /// </summary>
        private bool _existeOcorrenciaInfoGateway;
        public bool ExisteOcorrenciaInfoGateway
        {
            get { return _existeOcorrenciaInfoGateway; }
            set { _existeOcorrenciaInfoGateway = value; }
        }

        /// <summary>
        /// This field has no access modifier, as do the two below. They are private by C# default,
        /// the same as the fields marked private explicitly.
        /// </summary>
        bool _backupAtivo;
        public bool BackupAtivo
        {
            get { return _backupAtivo; }
            set { _backupAtivo = value; }
        }

        string _situacaoAssinatura;
        public string SituacaoAssinatura
        {
            get { return _situacaoAssinatura; }
            set { _situacaoAssinatura = value; }
        }

        string _linkTermoPlano;
        public string LinkTermoPlano
        {
            get { return _linkTermoPlano; }
            set { _linkTermoPlano = value; }
        }

        private bool _existeNovidade;

        public bool ExisteNovidade
        {
            get { return _existeNovidade; }
            set { _existeNovidade = value; }
        }

        /// <summary>
        /// IdOTA is int?, so null marks that no value is present, which is distinct from 0.
        /// </summary>
        private int? _idOTA;

        public int? IdOTA
        {
            get { return _idOTA; }
            set { _idOTA = value; }
        }

        private DateTime? _dataPrimeiroAcesso;

        public DateTime? DataPrimeiroAcesso
        {
            get { return _dataPrimeiroAcesso; }
            set { _dataPrimeiroAcesso = value; }
        }

        private bool _utilizaTreinamentoPersonalizado;

        public bool UtilizaTreinamentoPersonalizado
        {
            get { return _utilizaTreinamentoPersonalizado; }
            set { _utilizaTreinamentoPersonalizado = value; }
        }

        private int _idPagamento;

        public int IdPagamento
        {
            get { return _idPagamento; }
            set { _idPagamento = value; }
        }

        /// <summary>
        /// The list reference is stored and returned directly, so adding to the returned list
        /// changes this object. It is null until assigned, so iterate only after a null check.
        /// </summary>
        private List<string> _periodosEvidenciaDeUso;

        public List<string> PeriodosEvidenciaDeUso
        {
            get { return _periodosEvidenciaDeUso; }
            set { _periodosEvidenciaDeUso = value; }
        }

        /// <summary>
        /// A public field rather than a property, so code that enumerates only properties, such as
        /// PropertyInfo-based mapping, skips it. It is null unless assigned.
        /// </summary>
        public DateTime? DataCobrancaCartao;

        /// <summary>
        /// These accessors use expression bodies, and their backing fields are declared at the end
        /// of the class. C# resolves members regardless of declaration order, so the fields can be
        /// moved without effect.
        /// </summary>
        public string paramAssinaturaCrip
        {
            get => _paramAssinaturaCrip;
            set => _paramAssinaturaCrip = value;
        }

        public string paramIdPagamentoCrip
        {
            get => _paramIdPagamentoCrip;
            set => _paramIdPagamentoCrip = value;
        }

        public string MensagemUltimaCobranca
        {
            get => _mensagemUltimaCobranca;
            set => _mensagemUltimaCobranca = value;
        }

        public bool UsuarioAdmAssinatura
        {
            get => _usuarioAdmAssinatura;
            set => _usuarioAdmAssinatura = value; 
        }
            

        /// <summary>
        /// ContratoSuporte holds a reference to a ContratoSuporteTO and is null until assigned.
        /// </summary>
        public ContratoSuporteTO ContratoSuporte
        {
            get => _contratoSuporteTO;
            set => _contratoSuporteTO = value;
        }

        private string _paramAssinaturaCrip;
        private string _paramIdPagamentoCrip;
        private string _mensagemUltimaCobranca;
        private bool _usuarioAdmAssinatura;
        private ContratoSuporteTO _contratoSuporteTO;
    }
}
