/*
 * Holds the data-transfer shapes of this namespace: poster styles, file and image dataset
 * descriptions, device and workstation identifiers, update and backup results, service messages,
 * AI and email settings, and download request parameters. Nearly every type is a mutable bag of
 * properties over private backing fields with an empty parameterless constructor and no
 * validation. Every member therefore keeps its CLR default (null, 0, false, DateTime.MinValue)
 * until a caller sets it. IzixCredentialsTO and OpenAISettingsTO build their nested settings
 * objects eagerly, so reading through them does not start at null. The two backup log types
 * instead have only parameterized constructors that stamp the current UTC time and fix their JSON
 * key names through Newtonsoft attributes.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// A style entry keyed by SequencialFenleLor whose example image is referenced only by an MD5
    /// string and an explanation, not carried as content, so the image bytes must be obtained
    /// elsewhere.
    /// </summary>
    public class EstiloCartazIAFenleLorMIT7
    {
        private int sequencialFenleLor;
        private string descricao;
        /// <summary>
        /// Nothing here checks the length or format of this text; it holds whatever the caller
        /// assigns.
        /// </summary>
        private string mD5ImagemExemplo;
        private string explicacaoExemplo;
        public EstiloCartazIAFenleLorMIT7()
        {
        }
        public int SequencialFenleLor { get => sequencialFenleLor; set => sequencialFenleLor = value; }
        public string Descricao { get => descricao; set => descricao = value; }
        public string MD5ImagemExemplo { get => mD5ImagemExemplo; set => mD5ImagemExemplo = value; }
        public string ExplicacaoExemplo { get => explicacaoExemplo; set => explicacaoExemplo = value; }
    }

    /// <summary>
    /// Bundles a file's content string with its name, server and local paths, a CRC string, a
    /// MesmoCRC flag and version metadata. Nothing here computes the CRC or derives MesmoCRC from
    /// it, so both hold whatever the filler sets and can disagree.
    /// </summary>
    public class FileBase64ContainerTO
    {
        private string fileContent;
        private string fileName;
        private string fileServerPath;
        private string fileLocalPath;
        private bool mesmoCRC;
        private string cRC;
        private int codigo;
        private string versao;
        private int versaoSoftawareId;
        /// <summary>
        /// A DateTime field cannot be null, so an unset deployment date reads as DateTime.MinValue
        /// rather than as missing.
        /// </summary>
        private DateTime dataImplantacao;

        public FileBase64ContainerTO()
        {
        }

        public string FileContent { get => fileContent; set => fileContent = value; }
        public string FileName { get => fileName; set => fileName = value; }
        public string FileServerPath { get => fileServerPath; set => fileServerPath = value; }
        public string FileLocalPath { get => fileLocalPath; set => fileLocalPath = value; }
        public bool MesmoCRC { get => mesmoCRC; set => mesmoCRC = value; }
        public string CRC { get => cRC; set => cRC = value; }
        public int Codigo { get => codigo; set => codigo = value; }
        public string Versao { get => versao; set => versao = value; }
        public int VersaoSoftawareId { get => versaoSoftawareId; set => versaoSoftawareId = value; }
        public DateTime DataImplantacao { get => dataImplantacao; set => dataImplantacao = value; }
    }
    /// <summary>
    /// Links a photo name and folder to the file information type from the Azure namespace.
    /// </summary>
    public class FotosDatasetTO
    {
        /// <summary>
        /// The partial qualifier Azure is resolved by walking outward through
        /// cloud.zalvivik.comuns.TO, then cloud.zalvivik.comuns and so on before the global
        /// namespace, so a nearer namespace named Azure would change which type this binds to.
        /// </summary>
        private Azure.FileDataInfo fileInfo;
        private string pasta;
        private string nomeFoto;

        public FotosDatasetTO()
        {
        }

        public Azure.FileDataInfo FileInfo { get => fileInfo; set => fileInfo = value; }
        public string Pasta { get => pasta; set => pasta = value; }
        public string NomeFoto { get => nomeFoto; set => nomeFoto = value; }
    }
    /// <summary>
    /// Identifies a client installation by MAC address text, version string, product update number
    /// and software version id, all stored as given with no parsing.
    /// </summary>
    public class IdentificadorIATO
    {
        private string macAddress;
        private string versao;
        private int produtoUpdate;
        private int idVersaoSoftware;

        public IdentificadorIATO()
        {
        }

        public string MacAddress { get => macAddress; set => macAddress = value; }
        public string Versao { get => versao; set => versao = value; }
        public int ProdutoUpdate { get => produtoUpdate; set => produtoUpdate = value; }
        public int IdVersaoSoftware { get => idVersaoSoftware; set => idVersaoSoftware = value; }
    }
    public class ImagemDatasetTO
    {
        private string foto;         //nome da foto
        private string tag;        //label da foto
        private string mD5;         //md5 do arquivo
        private DateTime data;      //Data de edição/inclusão
        /// <summary>
        /// A new instance has ativo false, so an image added without setting Ativo reads as
        /// inactive.
        /// </summary>
        private bool ativo;         //Registro ativo?

        public ImagemDatasetTO()
        {
        }

        public string Foto { get => foto; set => foto = value; }
        public string Tag { get => tag; set => tag = value; }
        public string MD5 { get => mD5; set => mD5 = value; }
        public DateTime Data { get => data; set => data = value; }
        public bool Ativo { get => ativo; set => ativo = value; }
    }
    public class ImagensDataSetTO
    {
        private int idDataSet;          //Id do DataSet
        private string nomeDataset;     //Nome do DataSet
        private DateTime data;          //Data de criação do Dataset/Última alteração feita nele
        /// <summary>
        /// The constructor does not allocate this list, so Imagens is null on a fresh instance and
        /// calling Imagens.Add before assigning a list throws NullReferenceException.
        /// </summary>
        private List<ImagemDatasetTO> imagens; //Lista de imagens com as fotos e seus labels

        public ImagensDataSetTO()
        {
        }

        public int IdDataSet { get => idDataSet; set => idDataSet = value; }
        public string NomeDataset { get => nomeDataset; set => nomeDataset = value; }
        public DateTime Data { get => data; set => data = value; }
        public List<ImagemDatasetTO> Imagens { get => imagens; set => imagens = value; }
    }
    public class InfoEquipConsultaTO
    {
        private string numSerieEquip;
        public InfoEquipConsultaTO()
        {
        }

        public string NumSerieEquip { get => numSerieEquip; set => numSerieEquip = value; }
    }
    /// <summary>
    /// A freshly built instance reads as no update available: UpdateDisponivel false,
    /// VersaoDisponivel null and VersaoSoftwareId 0.
    /// </summary>
    public class InfoIAUpdateCloudTO
    {
        private bool updateDisponivel;
        private string versaoDisponivel;
        private int versaoSoftwareId;
        public InfoIAUpdateCloudTO()
        {
        }
        public bool UpdateDisponivel { get => updateDisponivel; set => updateDisponivel = value; }
        public string VersaoDisponivel { get => versaoDisponivel; set => versaoDisponivel = value; }
        public int VersaoSoftwareId { get => versaoSoftwareId; set => versaoSoftwareId = value; }
    }
    public class InfoPostoTrabalhoTO
    {
        private string numeroSerie;
        private int idUsuario;
        /// <summary>
        /// idFluxo and idEtapa are long while the other ids are int, so copying them into an int
        /// needs an explicit cast and wraps for values above int.MaxValue (2147483647) in an
        /// unchecked context.
        /// </summary>
        private long idFluxo;
        private long idEtapa;
        private int idProduto;
        private int situacao;
        /// <summary>
        /// Step data is plain text; no structure is imposed or checked here.
        /// </summary>
        private string dadosEtapa;

        public InfoPostoTrabalhoTO()
        {
        }

        public string NumeroSerie { get => numeroSerie; set => numeroSerie = value; }
        public int IdUsuario { get => idUsuario; set => idUsuario = value; }
        public long IdFluxo { get => idFluxo; set => idFluxo = value; }
        public long IdEtapa { get => idEtapa; set => idEtapa = value; }
        public int IdProduto { get => idProduto; set => idProduto = value; }
        public int Situacao { get => situacao; set => situacao = value; }
        public string DadosEtapa { get => dadosEtapa; set => dadosEtapa = value; }
    }
    /// <summary>
    /// Groups six nested settings objects so one instance carries the whole configuration set.
    /// </summary>
    public class IzixCredentialsTO
    {
        /// <summary>
        /// Each nested settings object is created along with the instance, so a caller can write,
        /// for example, OpenAISettings.Endpoint right after construction; only an explicit set to
        /// null brings null back.
        /// </summary>
        private CognitiveSearchSettingsTO cognitiveSearchSettingsTO = new CognitiveSearchSettingsTO();
        private OpenAISettingsTO openAISettings = new OpenAISettingsTO();
        private CosmosDBSettingsTO cosmosDBSettings = new CosmosDBSettingsTO();
        private DurableSystemPromptTO durableSystemPrompt = new DurableSystemPromptTO();
        private CognitiveSearchMemorySourceTO cognitiveSearchMemorySource = new CognitiveSearchMemorySourceTO();
        private BlobStorageMemorySourceTO blobStorageMemorySourceTO = new BlobStorageMemorySourceTO();

        public IzixCredentialsTO()
        {
        }

        /// <summary>
        /// This property shares its name with its type, which C# allows; inside this class a bare
        /// CognitiveSearchSettingsTO in an expression binds to the property, while in a type
        /// position it still names the type.
        /// </summary>
        public CognitiveSearchSettingsTO CognitiveSearchSettingsTO { get => cognitiveSearchSettingsTO; set => cognitiveSearchSettingsTO = value; }
        public OpenAISettingsTO OpenAISettings { get => openAISettings; set => openAISettings = value; }
        public CosmosDBSettingsTO CosmosDBSettings { get => cosmosDBSettings; set => cosmosDBSettings = value; }
        public DurableSystemPromptTO DurableSystemPrompt { get => durableSystemPrompt; set => durableSystemPrompt = value; }
        public CognitiveSearchMemorySourceTO CognitiveSearchMemorySource { get => cognitiveSearchMemorySource; set => cognitiveSearchMemorySource = value; }
        public BlobStorageMemorySourceTO BlobStorageMemorySourceTO { get => blobStorageMemorySourceTO; set => blobStorageMemorySourceTO = value; }
    }
    /// <summary>
    /// A log line as text plus a colour string; no colour format is enforced.
    /// </summary>
    public class LogFenleLorServiceTO
    {
        private string texto;
        private string cor;
        public LogFenleLorServiceTO()
        {
        }
        public string Texto { get => texto; set => texto = value; }
        public string Cor { get => cor; set => cor = value; }
    }
    public class LogHistoricoCriacaoBackupMGV
    {
        /// <summary>
        /// As the only constructor, it requires a directory and a success list on every instance.
        /// erro and lojasBckpErro default to null, so a success-only log carries a null error map,
        /// not an empty one, and readers must null-check LojasBckpErro. With no parameterless
        /// constructor, Newtonsoft deserialization calls this constructor, matching parameters to
        /// JSON keys by name regardless of case.
        /// </summary>
        public LogHistoricoCriacaoBackupMGV(string diretorio, List<int> lojasBckpSucesso, string erro = null, Dictionary<int, string> lojasBckpErro = null)
        {
            Diretorio = diretorio;
            // Stamped at construction, so the value marks the end of creation only when the object
            // is built after the backup work finishes. During deserialization the stored
            // dataTerminoCriacao is set after the constructor runs and replaces this stamp; if the
            // JSON lacks that key, the deserialization time stays.
            DataTerminoCriacao = DateTime.UtcNow;
            LojasBckpSucesso = lojasBckpSucesso;
            Erro = erro;
            LojasBckpErro = lojasBckpErro;
        }

        /// <summary>
        /// The JsonProperty names fix the stored keys, so renaming a C# property leaves the JSON
        /// unchanged, while editing a string means JSON written with the old key no longer maps to
        /// the property.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("dataTerminoCriacao")]    
        public DateTime DataTerminoCriacao { get; set; }

        [Newtonsoft.Json.JsonProperty("erro")]
        public string Erro { get; set; }

        [Newtonsoft.Json.JsonProperty("diretorio")]
        public string Diretorio { get; set; }

        [Newtonsoft.Json.JsonProperty("lojasBckpSucesso")]     
        public List<int> LojasBckpSucesso { get; set; }

        /// <summary>
        /// Keyed by store number, so each store holds at most one error text; adding a second entry
        /// for the same key through Add throws.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lojasBckpErro")]
        public Dictionary<int, string> LojasBckpErro { get; set; }
    }
    public class LogHistoricoRestauracaoBackupMGV
    {
        /// <summary>
        /// The parameters share the property names exactly, so the this. on each assignment is what
        /// makes the property the target; without it each parameter would be assigned to itself and
        /// the property would stay at its default. Newtonsoft binds JSON values to these parameters
        /// by case-insensitive name, then sets dataTerminoRestauracao and the import ids
        /// afterwards.
        /// </summary>
        public LogHistoricoRestauracaoBackupMGV(Dictionary<int, bool> LojasRestauracaoSucesso, string Erro = null, Dictionary<int, string> LojasRestauracaoErro = null, bool GlobaisRestauradas = false)
        {
            DataTerminoRestauracao = DateTime.UtcNow;
            this.LojasRestauracaoSucesso = LojasRestauracaoSucesso;
            this.Erro = Erro;
            this.LojasRestauracaoErro = LojasRestauracaoErro;
            this.GlobaisRestauradas = GlobaisRestauradas;
            // IdImportacaoGlobal is set to 0 explicitly, while IdImportacaoLojas is never set here
            // and stays null until assigned.
            IdImportacaoGlobal = 0;
        }

        [Newtonsoft.Json.JsonProperty("dataTerminoRestauracao")]
        public DateTime DataTerminoRestauracao { get; set; }

        [Newtonsoft.Json.JsonProperty("erro")]
        public string Erro { get; set; }

        /// <summary>
        /// One flag per store key; nothing here keeps this map consistent with
        /// LojasRestauracaoErro, so a store can appear in both.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("lojasRestauracaoSucesso")]
        public Dictionary<int, bool> LojasRestauracaoSucesso { get; set; }

        [Newtonsoft.Json.JsonProperty("lojasRestauracaoErro")]
        public Dictionary<int, string> LojasRestauracaoErro { get; set; }

        [Newtonsoft.Json.JsonProperty("globaisRestauradas")]
        public bool GlobaisRestauradas { get; set; }

        [Newtonsoft.Json.JsonProperty("idImportacaoGlobal")]
        public int IdImportacaoGlobal { get; set; }

        [Newtonsoft.Json.JsonProperty("idImportacaoLojas")]
        public Dictionary<int, int> IdImportacaoLojas { get; set; }
    }
    /// <summary>
    /// Pairs an enum tag with a string payload; a new instance has the enum's default (numeric 0)
    /// and a null payload.
    /// </summary>
    public class MensagemFenleLorServiceTO
    {
        /// <summary>
        /// comuns.Enums resolves through the enclosing namespace cloud.zalvivik.comuns, by the same
        /// outward lookup as Azure.
        /// </summary>
        private comuns.Enums.EnumTipoMensagemFenleLorService tipo;
        private string payload;

        public MensagemFenleLorServiceTO()
        {
        }

        public comuns.Enums.EnumTipoMensagemFenleLorService Tipo { get => tipo; set => tipo = value; }

        public string Payload { get => payload; set => payload = value; }
    }
    /// <summary>
    /// Seven token limits, in min and max pairs for completions, memory and messages plus a single
    /// max for the system part. Nothing enforces min not above max or that the parts fit within the
    /// deployment's limit; an unconfigured instance has every limit at 0.
    /// </summary>
    public class OpenAIPromptOptimizationSettingsTO
    {

        private int completionsMinTokens;
        private int completionsMaxTokens;
        private int systemMaxTokens; 
        private int memoryMinTokens;
        private int memoryMaxTokens;
        private int messagesMinTokens;
        private int messagesMaxTokens;



        public OpenAIPromptOptimizationSettingsTO()
        {
        }

        public int CompletionsMinTokens { get => completionsMinTokens; set => completionsMinTokens = value; }
        public int CompletionsMaxTokens { get => completionsMaxTokens; set => completionsMaxTokens = value; }
        public int SystemMaxTokens { get => systemMaxTokens; set => systemMaxTokens = value; }
        public int MemoryMinTokens { get => memoryMinTokens; set => memoryMinTokens = value; }
        public int MemoryMaxTokens { get => memoryMaxTokens; set => memoryMaxTokens = value; }
        public int MessagesMinTokens { get => messagesMinTokens; set => messagesMinTokens = value; }
        public int MessagesMaxTokens { get => messagesMaxTokens; set => messagesMaxTokens = value; }
    }
    public class OpenAISettingsTO
    {
        private string completionsDeployment;
        private int completionsDeploymentMaxTokens;

        private string embeddingsDeployment;
        /// <summary>
        /// The API version is free text, null until set; nothing here supplies a default.
        /// </summary>
        private string apiVersion;
        private int embeddingsDeploymentMaxTokens;

        private string chatCompletionPromptName;
        private string shortSummaryPromptName;
        /// <summary>
        /// Created with the settings object, so PromptOptimization is usable right away, for
        /// example PromptOptimization.MemoryMaxTokens = 500 without first allocating the nested
        /// object.
        /// </summary>
        private OpenAIPromptOptimizationSettingsTO promptOptimization = new OpenAIPromptOptimizationSettingsTO();
        private string endpoint;
        private string key;
        private string dalleEndpoint;
        private string dalleKey;

        public OpenAISettingsTO()
        {
        }

        public string CompletionsDeployment { get => completionsDeployment; set => completionsDeployment = value; }
        public int CompletionsDeploymentMaxTokens { get => completionsDeploymentMaxTokens; set => completionsDeploymentMaxTokens = value; }
        public string EmbeddingsDeployment { get => embeddingsDeployment; set => embeddingsDeployment = value; }
        public string APIVersion { get => apiVersion; set => apiVersion = value; }
        public int EmbeddingsDeploymentMaxTokens { get => embeddingsDeploymentMaxTokens; set => embeddingsDeploymentMaxTokens = value; }
        public string ChatCompletionPromptName { get => chatCompletionPromptName; set => chatCompletionPromptName = value; }
        public string ShortSummaryPromptName { get => shortSummaryPromptName; set => shortSummaryPromptName = value; }
        public OpenAIPromptOptimizationSettingsTO PromptOptimization { get => promptOptimization; set => promptOptimization = value; }
        public string Endpoint { get => endpoint; set => endpoint = value; }
        public string Key { get => key; set => key = value; }
        public string DalleEndpoint { get => dalleEndpoint; set => dalleEndpoint = value; }
        public string DalleKey { get => dalleKey; set => dalleKey = value; }
    }
    /// <summary>
    /// Identifies the example image by the same SequencialFenleLor that
    /// EstiloCartazIAFenleLorMIT7 carries.
    /// </summary>
    public class ParametrosDonwloadImagemExemploCartazIA
    {
        /// <summary>
        /// The number that selects which style's example image is requested.
        /// </summary>
        private int sequencialFenleLor;
        /// <summary>
        /// DevId, SharedKey, MacAddress, ProdutoTALNEVAN and VersaoProduto recur in
        /// ParametrosDownloadCartazIzixTO with no shared base type, so a change to this set must be
        /// repeated there.
        /// </summary>
        private string devId;
        private string sharedKey;
        private string macAddress;
        private int produtoTALNEVAN;
        private string versaoProduto;

        public ParametrosDonwloadImagemExemploCartazIA()
        {
        }

        public int SequencialFenleLor { get => sequencialFenleLor; set => sequencialFenleLor = value; }
        public string DevId { get => devId; set => devId = value; }
        public string SharedKey { get => sharedKey; set => sharedKey = value; }
        public string MacAddress { get => macAddress; set => macAddress = value; }
        public int ProdutoTALNEVAN { get => produtoTALNEVAN; set => produtoTALNEVAN = value; }
        public string VersaoProduto { get => versaoProduto; set => versaoProduto = value; }
    }
    /// <summary>
    /// Request parameters for a poster download, identifying item, department and store along with
    /// the same device and product fields as the example-image request.
    /// </summary>
    public class ParametrosDownloadCartazIzixTO
    {
        private int codigoItem;
        private int codigoDepartamento;
        /// <summary>
        /// Held as a string rather than a Guid, so no format parsing or check happens here.
        /// </summary>
        private string guidUnico;
        private string devId;
        private string sharedKey;
        /// <summary>
        /// Store number as int, 0 until set.
        /// </summary>
        private int loja;
        private string macAddress;
        private int produtoTALNEVAN;
        private string versaoProduto;

        public ParametrosDownloadCartazIzixTO()
        {
        }

        public int CodigoItem { get => codigoItem; set => codigoItem = value; }
        public int CodigoDepartamento { get => codigoDepartamento; set => codigoDepartamento = value; }
        public string GuidUnico { get => guidUnico; set => guidUnico = value; }
        public string DevId { get => devId; set => devId = value; }
        public string SharedKey { get => sharedKey; set => sharedKey = value; }
        public int Loja { get => loja; set => loja = value; }
        public string MacAddress { get => macAddress; set => macAddress = value; }
        public int ProdutoTALNEVAN { get => produtoTALNEVAN; set => produtoTALNEVAN = value; }
        public string VersaoProduto { get => versaoProduto; set => versaoProduto = value; }
    }
    /// <summary>
    /// Email sending configuration: credentials, SMTP host and port, sender identity and three
    /// numeric limits.
    /// </summary>
    public class ParametrosEnvioEmailTO
    {
        private string senhaEmail;
        private string usuarioEmail;
        private string smtpEmail;
        /// <summary>
        /// The port is a plain int left at 0 until set; no range check is applied.
        /// </summary>
        private int portaEmail;
        /// <summary>
        /// The service type is a bare int with no enum attached, so valid values are not
        /// constrained here.
        /// </summary>
        private int tipoServicoEmail;
        private string remetenteEmail;
        private string nomeRemetenteEmail;
        /// <summary>
        /// The three limits are independent fields; nothing relates PontoAlerta to
        /// LimiteEnvioDestinatarios or LimiteEnderecoRemetente.
        /// </summary>
        private int limiteEnvioDestinatarios;
        private int pontoAlerta;
        private int limiteEnderecoRemetente;

        public ParametrosEnvioEmailTO()
        {
        }

        public string SenhaEmail { get => senhaEmail; set => senhaEmail = value; }
        public string UsuarioEmail { get => usuarioEmail; set => usuarioEmail = value; }
        public string SmtpEmail { get => smtpEmail; set => smtpEmail = value; }
        public int PortaEmail { get => portaEmail; set => portaEmail = value; }
        public int TipoServicoEmail { get => tipoServicoEmail; set => tipoServicoEmail = value; }
        public string RemetenteEmail { get => remetenteEmail; set => remetenteEmail = value; }
        public string NomeRemetenteEmail { get => nomeRemetenteEmail; set => nomeRemetenteEmail = value; }
        public int LimiteEnvioDestinatarios { get => limiteEnvioDestinatarios; set => limiteEnvioDestinatarios = value; }
        public int PontoAlerta { get => pontoAlerta; set => pontoAlerta = value; }
        public int LimiteEnderecoRemetente { get => limiteEnderecoRemetente; set => limiteEnderecoRemetente = value; }
    }
}
