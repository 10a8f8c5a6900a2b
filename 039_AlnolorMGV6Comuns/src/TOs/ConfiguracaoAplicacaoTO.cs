/*
 * Groups application-wide settings into one object: per-data-type option tables, import folders,
 * barcode and label options, remote load, expiry warnings, logo and background image. The settable
 * properties have no validation and no cross-checks, so keeping related flags consistent is up to
 * the code that fills and reads the object. Defaults come from field and property initializers. A
 * static helper builds the default label field order used by one of those initializers. The lists
 * and dictionaries start null, while the two byte arrays start empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// [Serializable] lets field-based serializers capture every instance field. Under
    /// [DataContract], a data contract serializer includes only members marked [DataMember], and no
    /// member of this class carries that mark. A new setting that must travel through such a
    /// serializer needs the attribute.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConfiguracaoAplicacaoTO : AbstractTO
    {
        /// <summary>
        /// None of these list and dictionary fields has an initializer, so each is null on a new
        /// object. A collection must be assigned before adding to it or looking up a key.
        /// </summary>
        private List<HorariosCargaRemotaTO> FListaHorariosCargaRemota;
        /// <summary>
        /// Each dictionary is keyed by TipoDadoEnum, so it holds at most one entry per data type.
        /// Reading an absent type through the indexer throws KeyNotFoundException, so use
        /// TryGetValue when a type may be missing.
        /// </summary>
        private Dictionary<TipoDadoEnum, Boolean> FListaCentralizacao;
        private Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> FListaManutencaoArquivo;
        private Dictionary<TipoDadoEnum, Boolean> FListaCadManual;
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaCargaAutomaticaManual;
        private Dictionary<TipoDadoEnum, Boolean> FListaCadArquivoTexto;
        private List<OpcoesIgnorarArqTextoTO> FListaOpcoesIgnorarArqTexto;
        /// <summary>
        /// Unlike the collections above, this starts as a new instance, so a fresh object can be
        /// read and changed here without a null check.
        /// </summary>
        public AgendamentoExportacaoAcumuladosTO OpcoesAgendamentoExportacaoAcumulados { get; set; } = new AgendamentoExportacaoAcumuladosTO();
        public List<HorariosCargaRemotaTO> ListaHorariosCargaRemota
        {
            get { return FListaHorariosCargaRemota; }
            set { FListaHorariosCargaRemota = value; }
        }
        public Dictionary<TipoDadoEnum, Boolean> ListaCentralizacao
        {
            get { return FListaCentralizacao; }
            set { FListaCentralizacao = value; }
        }
        public Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> ListaManutencaoArquivo
        {
            get { return FListaManutencaoArquivo; }
            set { FListaManutencaoArquivo = value; }
        }
        public Dictionary<TipoDadoEnum, Boolean> ListaCadManual
        {
            get { return FListaCadManual; }
            set { FListaCadManual = value; }
        }
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaCargaAutomaticaManual
        {
            get { return FListaCargaAutomaticaManual; }
            set { FListaCargaAutomaticaManual = value; }
        }
        public Dictionary<TipoDadoEnum, Boolean> ListaCadArquivoTexto
        {
            get { return FListaCadArquivoTexto; }
            set { FListaCadArquivoTexto = value; }
        }
        public List<OpcoesIgnorarArqTextoTO> ListaOpcoesIgnorarArqTexto
        {
            get { return FListaOpcoesIgnorarArqTexto; }
            set { FListaOpcoesIgnorarArqTexto = value; }
        }

        /// <summary>
        /// No access modifier is given, so this field is private like the other backing fields.
        /// </summary>
        TipoArquivoItemEnum FPadraoItem = TipoArquivoItemEnum.ITENSMGV;
        public TipoArquivoItemEnum PadraoItem
        {
            get { return FPadraoItem; }
            set { FPadraoItem = value; }
        }

        TipoArquivoFornecedorEnum FPadraoFornecedor = TipoArquivoFornecedorEnum.TXFORN;
        public TipoArquivoFornecedorEnum PadraoFornecedor
        {
            get { return FPadraoFornecedor; }
            set { FPadraoFornecedor = value; }
        }


        private Boolean FImportaArquivosNomeVariavel = false;
        public Boolean ImportaArquivosNomeVariavel
        {
            get { return FImportaArquivosNomeVariavel; }
            set { FImportaArquivosNomeVariavel = value; }
        }

        /// <summary>
        /// The folder paths in this block start as empty strings, not null, so string calls on a
        /// new object do not need a null check.
        /// </summary>
        private String FPastaImportacaoArquivos = string.Empty;
        public String PastaImportacaoArquivos
        {
            get { return FPastaImportacaoArquivos; }
            set { FPastaImportacaoArquivos = value; }
        }

        private String FPastaImportacaoImagens = String.Empty;
        public String PastaImportacaoImagens
        {
            get { return FPastaImportacaoImagens; }
            set { FPastaImportacaoImagens = value; }
        }

        private String FPastaImportacaoSons = string.Empty;
        public String PastaImportacaoSons
        {
            get { return FPastaImportacaoSons; }
            set { FPastaImportacaoSons = value; }
        }

        private Boolean FInibirLocalizacaoArquivos = false;
        public Boolean InibirLocalizacaoArquivos
        {
            get { return FInibirLocalizacaoArquivos; }
            set { FInibirLocalizacaoArquivos = value; }
        }

        private Boolean FPermiteItensDuplicados = false;
        public Boolean PermiteItensDuplicados
        {
            get { return FPermiteItensDuplicados; }
            set { FPermiteItensDuplicados = value; }
        }

        private TipoCargaAutomaticaEnum FTipoTxCargaAutomatica = TipoCargaAutomaticaEnum.Completo;
        public TipoCargaAutomaticaEnum TipoTxCargaAutomatica
        {
            get { return FTipoTxCargaAutomatica; }
            set { FTipoTxCargaAutomatica = value; }
        }

        private Int32 FTempoVerificaCargaAutomatica = 0;
        public Int32 TempoVerificaCargaAutomatica
        {
            get { return FTempoVerificaCargaAutomatica; }
            set { FTempoVerificaCargaAutomatica = value; }
        }

        private int FNumTentativasSuperPc = 0;
        public int NumTentativasSuperPc
        {
            get { return FNumTentativasSuperPc; }
            set { FNumTentativasSuperPc = value; }
        }

        private TipoCodigoBarrasEnum FConfiguracaoEan13 = TipoCodigoBarrasEnum.Tradicional;
        public TipoCodigoBarrasEnum ConfiguracaoEan13
        {
            get { return FConfiguracaoEan13; }
            set { FConfiguracaoEan13 = value; }
        }

        private ApresentacaoEAN13Enum FApresentacaoEan13 = ApresentacaoEAN13Enum.PrecoTotal;
        public ApresentacaoEAN13Enum ApresentacaoEan13
        {
            get { return FApresentacaoEan13; }
            set { FApresentacaoEan13 = value; }
        }

        /// <summary>
        /// Has no initializer and starts at 0, while the two neighbouring barcode settings start at
        /// named enum members.
        /// </summary>
        private int FDigitosCodigoEan13;
        public int DigitosCodigoEan13
        {
            get { return FDigitosCodigoEan13; }
            set { FDigitosCodigoEan13 = value; }
        }


        /// <summary>
        /// One of exactly three Boolean settings in this class that start true; the others are
        /// TrabalharCentavos and UtilizaCadastroFornecedorLote.
        /// </summary>
        private Boolean FImprimeUltimoDigitoEan13 = true;
        public Boolean ImprimeUltimoDigitoEan13
        {
            get { return FImprimeUltimoDigitoEan13; }
            set { FImprimeUltimoDigitoEan13 = value; }
        }

        private Boolean FUtilizaIndicadorUso = false;
        public Boolean UtilizaIndicadorUso
        {
            get { return FUtilizaIndicadorUso; }
            set { FUtilizaIndicadorUso = value; }
        }

        /// <summary>
        /// Defaults to a fixed company name rather than an empty string, so a configuration that
        /// was never edited still has a non-empty client name.
        /// </summary>
        private String FNomeCliente = "Alnolor do Brasil";
        public String NomeCliente
        {
            get { return FNomeCliente; }
            set { FNomeCliente = value; }
        }

        private Boolean FUtilizaLogo = false;
        public Boolean UtilizaLogo
        {
            get { return FUtilizaLogo; }
            set { FUtilizaLogo = value; }
        }

        private String FCaminhoLogotipo = string.Empty;
        public String CaminhoLogotipo
        {
            get { return FCaminhoLogotipo; }
            set { FCaminhoLogotipo = value; }
        }

        /// <summary>
        /// Starts as an empty array rather than null, so Length is readable on a new object. The
        /// getter returns the stored array itself, so writing into it changes this object's image.
        /// UtilizaLogo, CaminhoLogotipo and these bytes are stored independently, and nothing here
        /// keeps them in step.
        /// </summary>
        private Byte[] FLogotipo = new Byte[0];
        public Byte[] Logotipo
        {
            get { return FLogotipo; }
            set { FLogotipo = value; }
        }

        private Boolean FTrabalharCentavos = true;
        public Boolean TrabalharCentavos
        {
            get { return FTrabalharCentavos; }
            set { FTrabalharCentavos = value; }
        }

        /// <summary>
        /// UtilizaDv and UtilizaDvAtual are separate fields with the same default. No code in this
        /// class copies one into the other.
        /// </summary>
        private Boolean FUtilizaDv = false;
        public Boolean UtilizaDv
        {
            get { return FUtilizaDv; }
            set { FUtilizaDv = value; }
        }

        private Boolean FUtilizaDvAtual = false;
        public Boolean UtilizaDvAtual
        {
            get { return FUtilizaDvAtual; }
            set { FUtilizaDvAtual = value; }
        }


        /// <summary>
        /// Each remote load setting in this block is an independent field. Setting the inhibit flag
        /// does not clear or alter the address or the other options.
        /// </summary>
        private Boolean FCargaRemotaInibida = false;
        public Boolean CargaRemotaInibida
        {
            get { return FCargaRemotaInibida; }
            set { FCargaRemotaInibida = value; }
        }

        /// <summary>
        /// Kept as a plain string with no format check; empty on a new object.
        /// </summary>
        private String FEndIpCargaRemota = string.Empty;
        public String EndIpCargaRemota
        {
            get { return FEndIpCargaRemota; }
            set { FEndIpCargaRemota = value; }
        }

        private Boolean FCargaRemotaReceberDados = false;
        public Boolean CargaRemotaReceberDados
        {
            get { return FCargaRemotaReceberDados; }
            set { FCargaRemotaReceberDados = value; }
        }

        private TipoCargaRemotaEnum FCargaRemotaBalanca = TipoCargaRemotaEnum.Alterados;
        public TipoCargaRemotaEnum CargaRemotaBalanca
        {
            get { return FCargaRemotaBalanca; }
            set { FCargaRemotaBalanca = value; }
        }

        private Boolean FCargaRemotaArqSinalizacao = false;
        public Boolean CargaRemotaArqSinalizacao
        {
            get { return FCargaRemotaArqSinalizacao; }
            set { FCargaRemotaArqSinalizacao = value; }
        }



        private Boolean FSalvarAssociacaoRealizacaManualmente = false;
        public Boolean SalvarAssociacaoRealizacaManualmente
        {
            get { return FSalvarAssociacaoRealizacaManualmente; }
            set { FSalvarAssociacaoRealizacaManualmente = value; }
        }



        /// <summary>
        /// The defaults differ within this pair: the first starts true and the Atual variant starts
        /// false. A new object therefore reports the two as unequal until one is assigned.
        /// </summary>
        private Boolean FUtilizaCadastroFornecedorLote = true;
        public Boolean UtilizaCadastroFornecedorLote
        {
            get { return FUtilizaCadastroFornecedorLote; }
            set { FUtilizaCadastroFornecedorLote = value; }
        }

        private Boolean FUtilizaCadastroFornecedorLoteAtual = false;
        public Boolean UtilizaCadastroFornecedorLoteAtual
        {
            get { return FUtilizaCadastroFornecedorLoteAtual; }
            set { FUtilizaCadastroFornecedorLoteAtual = value; }
        }

        private Boolean FUtilizaPlanoFundo = false;
        public Boolean UtilizaPlanoFundo
        {
            get { return FUtilizaPlanoFundo; }
            set { FUtilizaPlanoFundo = value; }
        }


        private String FCaminhoPlanoFundo = string.Empty;
        public String CaminhoPlanoFundo
        {
            get { return FCaminhoPlanoFundo; }
            set { FCaminhoPlanoFundo = value; }
        }

        /// <summary>
        /// Follows the logo pattern: an empty array by default, returned by reference, and not tied
        /// to UtilizaPlanoFundo or CaminhoPlanoFundo.
        /// </summary>
        private Byte[] FPlanoFundo = new Byte[0];
        public Byte[] PlanoFundo
        {
            get { return FPlanoFundo; }
            set { FPlanoFundo = value; }
        }

        private ApresentacaoPlanoFundoEnum FApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.Centralizado;
        public ApresentacaoPlanoFundoEnum ApresentacaoPlanoFundo
        {
            get { return FApresentacaoPlanoFundo; }
            set { FApresentacaoPlanoFundo = value; }
        }

        /// <summary>
        /// Taken from the local clock when the object is constructed, so each new instance carries
        /// its own creation time until Data is assigned.
        /// </summary>
        private DateTime FData = DateTime.Now;
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        private Int32 FEstado = 0;
        public Int32 Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        private PrecoPromocionalEnum FPrecoPromocional = PrecoPromocionalEnum.precoNormal;
        public PrecoPromocionalEnum PrecoPromocional
        {
            get { return FPrecoPromocional; }
            set { FPrecoPromocional = value; }
        }

        public EnumPadraoInfoNutricional PadraoDeInformacaoNutricionalDaLoja { get; set; } = EnumPadraoInfoNutricional.ANVISA_RDC_359_360;

        private NivelGerencOperadoresEnum FNivelGerenciamentoOperadores = NivelGerencOperadoresEnum.Desligado;
        public NivelGerencOperadoresEnum NivelGerenciamentoOperadores
        {
            get { return FNivelGerenciamentoOperadores; }
            set { FNivelGerenciamentoOperadores = value; }
        }




        private String FPastaComunicacaoComMitManager = string.Empty;
        public String PastaComunicacaoComMitManager
        {
            get { return FPastaComunicacaoComMitManager; }
            set { FPastaComunicacaoComMitManager = value; }
        }

        /// <summary>
        /// The auto-properties from here to the label order have no initializers, so they start at
        /// their type defaults. That means false for bools, 0 for ints, and null for strings and
        /// nullable ints. The enum-typed ones start at the value 0, whichever member has it.
        /// </summary>
        public Boolean EnviaCargaSimultanea { get; set; }

        public String PastaLogAlnolor { get; set; }


        /// <summary>
        /// Encoding.Default is the system's active code page on .NET Framework and UTF-8 on .NET
        /// Core and later. Text handled with this default can therefore differ between machines and
        /// runtimes.
        /// </summary>
        System.Text.Encoding _EncodingAlnolor = System.Text.Encoding.Default;
        public System.Text.Encoding EncodingAlnolor
        {
            get { return _EncodingAlnolor; }
            set { _EncodingAlnolor = value; }
        }

        private bool _DesativaITtem = false;
        public bool DesativaITtem
        {
            get { return _DesativaITtem; }
            set { _DesativaITtem = value; }
        }

        public bool AvisaVencimentoPorEmail { get; set; }

        /// <summary>
        /// Nullable, so an unassigned code (null) stays distinct from an assigned 0. The same holds
        /// for the supervisor code below.
        /// </summary>
        public int? CodigoEmailAvisoProdVencido { get; set; }

        public bool EmiteAvisoVencimentoMonitor { get; set; }

        public bool EmiteAvisoSonoroVencimento { get; set; }

        /// <summary>
        /// Null, not empty, on a new object, unlike the string settings backed by initialized
        /// fields above. PastaIntegracaoValidade behaves the same way.
        /// </summary>
        public string ArquivoSomParaAvisoVencimento { get; set; }

        public int TimeoutAvisoVencimento { get; set; }

        public bool ExibeItensVencidos { get; set; }

        public int TimeoutExibeProdVencido { get; set; }

        public string PastaIntegracaoValidade { get; set; }

        public int TempoEntreExportacoesValidades { get; set; }

        public bool ExportarValidades { get; set; }

        public bool EnviaEmailProdVencidoParSupervisor { get; set; }

        public int? CodigoEmailAvisoProdVencidoSupervisor { get; set; }

        public int IntevaloEmMinutosParaAplicarValidade { get; set; }

        public TipoCode128Enum TipoCode128 { get; set; }

        public bool UtilizaFundoReverso { get; set; }

        public int DigitoDestaqueCodeBar { get; set; }

        public bool Imprime13DigitosCode128 { get; set; }

        public TipoGS1Enum TipoGS1 { get; set; }

        public ArredondamentoPrecoTotalEnum RegraArredondamentoPrecoTotal { get; set; }

        public bool IgnoraEnvioEmbaladosAoPDV { get; set; }

        /// <summary>
        /// This pair repeats the Dv pattern: two independent flags with no code here linking them;
        /// both start false.
        /// </summary>
        public bool CalculaDvNaImportacao { get; set; }

        public bool CalculaDvNaImportacaoAtual { get; set; }

        /// <summary>
        /// A signed int, so negative differences can be stored as well as positive ones.
        /// </summary>
        public int DiferencadeHoraParaServidorGlobal { get; set; }

        public bool UtilizaLeitorCodigoBarrasParaOperador { get; set; }

        public bool HabilitaLeituraNovPlus { get; set; }

        /// <summary>
        /// Builds the default order from the numeric values of twelve EstiloCampoEtiquetaEnum
        /// members, joined by "|" with no leading or trailing separator. Members valued 5, 1 and 9
        /// would give "5|1|9". Because the text holds numbers, not names, renumbering the enum
        /// changes this default. The method is static so the property initializer below can call
        /// it, since instance initializers cannot use instance members.
        /// </summary>
        public static String OrdemCamposEtiquetaDefault()
        {
            return ((int)EstiloCampoEtiquetaEnum.CabecCodigoRedu).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecCodigo).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecUnidMedida).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecEspecie).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecValidade).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecDtEmbalagem).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecHrEmbalagem).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.InfoNutricional).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.Qualidade).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecPrecoTotal).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.CabecKilo).ToString() + "|" +
                               ((int)EstiloCampoEtiquetaEnum.PrecoMembro).ToString();
        }
        /// <summary>
        /// The helper rebuilds the default for each new object. A later assignment replaces it with
        /// no check that the pipe-separated values are valid.
        /// </summary>
        public String OrdemCamposEtiqueta { get; set; } = OrdemCamposEtiquetaDefault();

        public override string DescricaoTO
        {
            get
            {
                // Returns the Codigo inherited from the base class, whereas CartaoSomTO and
                // ContaEmailTO return their Descricao.
                return Codigo;
            }

        }

        #region ManagerCam
        /// <summary>
        /// Most settings in this region default to fixed literal strings rather than empty ones, so
        /// a new object already carries a full set of values.
        /// </summary>
        private string FArquivoAutoManager = "C:\\Informativas.txt";
        public string ArquivoAutoManager
        {
            get { return FArquivoAutoManager; }
            set { FArquivoAutoManager = value; }
        }

        private string FNomeEmpresaParaAutoManager = "Alnolor do Brasil";
        public string NomeEmpresaParaAutoManager
        {
            get { return FNomeEmpresaParaAutoManager; }
            set { FNomeEmpresaParaAutoManager = value; }
        }

        private string FCodigoEmpresaParaAutoManager = "00000011";
        public string CodigoEmpresaParaAutoManager
        {
            get { return FCodigoEmpresaParaAutoManager; }
            set { FCodigoEmpresaParaAutoManager = value; }
        }

        private string FModeloTerminalAutomanager = "00001102";
        public string ModeloTerminalAutomanager
        {
            get { return FModeloTerminalAutomanager; }
            set { FModeloTerminalAutomanager = value; }
        }

        private string FCodigoTerminalAutomanager = "MGVT0001";
        public string CodigoTerminalAutomanager
        {
            get { return FCodigoTerminalAutomanager; }
            set { FCodigoTerminalAutomanager = value; }
        }

        private bool FUsaArquivoLockAutomanager = false;
        public bool UsaArquivoLockAutomanager
        {
            get { return FUsaArquivoLockAutomanager; }
            set { FUsaArquivoLockAutomanager = value; }
        }

        private string FNomeArqLockAutomanager = "lockFile.txt";
        public string NomeArqLockAutomanager
        {
            get { return FNomeArqLockAutomanager; }
            set { FNomeArqLockAutomanager = value; }
        }

        /// <summary>
        /// Unlike the other string settings in this region, this one has no initializer and stays
        /// null until assigned.
        /// </summary>
        private string FCodigoTipoHardwareAutoManager;
        public string CodigoTipoHardwareAutoManager
        {
            get { return FCodigoTipoHardwareAutoManager; }
            set { FCodigoTipoHardwareAutoManager = value; }
        }



        #endregion


    }
}
