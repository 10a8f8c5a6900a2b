using System.Collections.Generic;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;
using System;
using System.Text;
using cloud.zalvivik.comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe que contém as configurações definidas para a aplicação.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ConfiguracaoAplicacaoTO: AbstractTO
    {
        #region "Variáveis de uso interno"
        /// <summary>Armazena a lista de horários de carga remota.</summary>
        private List<HorariosCargaRemotaTO> FListaHorariosCargaRemota;

        /// <summary>Armazena a centralização dos dados para todas as balanças.</summary>
        private Dictionary<TipoDadoEnum, Boolean> FListaCentralizacao;

        /// <summary>Armazena a lista de manutenção de arquivos.</summary>
        private Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> FListaManutencaoArquivo;

        /// <summary>Armazena a origem de captura para cada tipo de dado.</summary>
        private Dictionary<TipoDadoEnum, Boolean> FListaCadManual;

        /// <summary>Armazena a origem de captura para as cargas automáticas.</summary>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> FListaCargaAutomaticaManual;

        /// <summary>Armazena a origem de captura de arquivos texto</summary>
        private Dictionary<TipoDadoEnum, Boolean> FListaCadArquivoTexto;

        /// <summary>Armazena a lista de opções de ignorar erros de arquivo texto</summary>
        private List<OpcoesIgnorarArqTextoTO> FListaOpcoesIgnorarArqTexto;

        /// <summary>Armazena o padrão de arquivo para itens.</summary>
        private TipoArquivoItemEnum FPadraoItem = TipoArquivoItemEnum.ITENSMGV;

        /// <summary>Armazena o padrão de arquivo para fornecedores.</summary>
        private TipoArquivoFornecedorEnum FPadraoFornecedor;

        /// <summary>Armazena se deve importar arquivos de nome variável ou fixo</summary>
        private Boolean FImportaArquivosNomeVariavel;

        /// <summary>Armazena a pasta de importação de arquivos.</summary>
        private String FPastaImportacaoArquivos = string.Empty;

        /// <summary>Armazena a pasta de importação de imagens.</summary>
        private String FPastaImportacaoImagens = string.Empty;

        /// <summary>Armazena a pasta de importação de sons.</summary>
        private String FPastaImportacaoSons = string.Empty;

        /// <summary>Armazena se a localização de arquivos está inibida.</summary>
        private Boolean FInibirLocalizacaoArquivos;

        /// <summary>Armazena se são permitidos itens duplicados.</summary>
        private Boolean FPermiteItensDuplicados;

        /// <summary>Armazena se as balanças com a mesma carga automática devem ser agrupadas.</summary>
        public Boolean FAgruparBalancasMesmaCargaAutomatica { get; set; } = true;

        /// <summary>Armazena o permitir realizar carga automatica simultanea em todas as balanças.</summary>
        public Boolean FTransmissaoSimultaneaCargaAutomatica { get; set; } = true;

        /// <summary>Armazena o tipo de carga automática a ser utilizado na transmissão automática.</summary>
        private TipoCargaAutomaticaEnum FTipoTxCargaAutomatica;

        /// <summary>Armazena o timeout de verificação da Pasta de Carga Automática.</summary>
        private Int32 FTempoVerificaCargaAutomatica;

        /// <summary>Armazena o número de tentativas para caso o SuperPc esteja desligado.</summary>
        private Int32 FNumTentativasSuperPc;

        /// <summary>Armazena a configuração do tipo do código de barras.</summary>
        private TipoCodigoBarrasEnum FConfiguracaoEan13;

        /// <summary>Armazena a configuração de apresentação do Ean13.</summary>
        private ApresentacaoEAN13Enum FApresentacaoEan13;

        /// <summary>Armazena o número de dígitos do código do ean13</summary>
        private Int32 FDigitosCodigoEan13;

        /// <summary>Armazena se o último dígito do EAN-13 deverá ser impresso.</summary>
        private Boolean FImprimeUltimoDigitoEan13 = true;

        /// <summary>Armazena a opção de utilizar ou não o indicador de uso do item.</summary>
        private Boolean FUtilizaIndicadorUso;

        /// <summary>Armazena o nome do cliente que servirá de cabeçalho dos relatórios.</summary>
        private String FNomeCliente = "Alnolor do Brasil";

        /// <summary>Armazena se a logo será utilizada nos relatórios.</summary>
        private Boolean FUtilizaLogo;

        /// <summary>Armazena o caminho da logo a ser utilizada nos relatórios.</summary>
        private String FCaminhoLogotipo = string.Empty;

        /// <summary>Armazena o logotipo a ser impresso</summary>
        private Byte[] FLogotipo = new Byte[0];

        /// <summary>Armazena se o sistema deve trabalhar com centavos.</summary>
        private Boolean FTrabalharCentavos = true;

        /// <summary>Armazena se o dígito verificador (DV) será utilizado na impressão do EAN-13.</summary>
        private Boolean FUtilizaDv;

        /// <summary>Armazena se o dígito verificador (DV) será utilizado na impressão do EAN-13.</summary>
        private Boolean FUtilizaDvAtual;

        /// <summary>Armazena se a Carga Remota está inibida</summary>
        private Boolean FCargaRemotaInibida;

        /// <summary>Armazena o endereço IP da Carga Remota</summary>
        private String FEndIpCargaRemota = String.Empty;

        /// <summary>Armazena se a Balança deve receber someno dados</summary>
        private Boolean FCargaRemotaReceberDados;

        /// <summary>Armazena o tipo de prog.remota da Balança</summary>
        private TipoCargaRemotaEnum FCargaRemotaBalanca = TipoCargaRemotaEnum.Alterados;

        /// <summary>Armazena se deverá ser rese.arquivo de sinalização de fim de carga Pasta Remota</summary>
        private Boolean FCargaRemotaArqSinalizacao = true;

        /// <summary>Mantém a configuração que deve associar produtos manualmente ao fornecedor durante o insert em lote.</summary>
        private Boolean FSalvarAssociacaoRealizacaManualmente;

        /// <summary>Mantém a configuração que deve utilizar a tela que associa produtos manualmente ao fornecedor durante o insert em lote.</summary>
        private Boolean FUtilizaCadastroFornecedorLote =true;

        /// <summary>Mantém a configuração que deve associar produtos manualmente ao fornecedor durante o insert em lote.</summary>
        private Boolean FUtilizaCadastroFornecedorLoteAtual;

        /// <summary>Armazena se a impressora etiqueta deve plano de fundo na cabeça.</summary>
        private Boolean FUtilizaPlanoFundo;

        /// <summary>Armazena o caminho do plano de fundo das etiquetas.</summary>
        private String FCaminhoPlanoFundo = string.Empty;

        /// <summary>Armazena o plano de fundo a ser impresso nas etiquetas</summary>
        private Byte[] FPlanoFundo = new Byte[0];

        /// <summary>Armazena a ordemna qual os campos das etiquetas serão dispostos na mesma</summary>
        public String OrdemCamposEtiqueta { get; set; } = OrdemCamposEtiquetaDefault();

        /// <summary>Armazena informações de agendamento da exportação de acumulados</summary>
        public AgendamentoExportacaoAcumuladosTO OpcoesAgendamentoExportacaoAcumulados { get; set; } = new AgendamentoExportacaoAcumuladosTO();

        /// <summary>Armazena qual será a apresentação do fundo nas etiquetas.</summary>
        private ApresentacaoPlanoFundoEnum FApresentacaoPlanoFundo;

        /// <summary>Armazena Data de última atualização.</summary>
        private DateTime FData = DateTime.Now;

        /// <summary>Armazena o Estado do TO.</summary>
        private Int32 FEstado;

        /// <summary>Armazena o tipo de precificação para preço promocional das balanças MGV.</summary>
        private PrecoPromocionalEnum FPrecoPromocional;

        /// <summary>Armazena a configuração de gerenciamento de operadores.</summary>
        private NivelGerencOperadoresEnum FNivelGerenciamentoOperadores;

        /// <summary>Armazena o caminho de comunicação do MGV com o MIT Manager.</summary>
        private String FPastaComunicacaoComMitManager = string.Empty;

        /// <summary>Armazena se a alteração e cadastrado de itens está devidamente autorizada</summary>
        private Boolean _DesativaITtem;

        /// <summary>Armazena a opção de seleção de etiqueta.</summary>
        private OpcaoSelecaoEtiquetaEnum FOpcaoSelecaoEtiqueta;

        /// <summary>Indica se o envio de preço promocional ao MIT deve considerar o preço promocional ou o preço original</summary>
        private bool FEnviaPrecoPromoMIT;

        /// <summary>Indica se é para envia a carga simultaneamente para todas as balanças MGV PRIX 5 Bench(Para mesma carga)</summary>
        public bool EnviaCargaSimultanea { get; set; }

        /// <summary>Indica o caminho da pasta de log alnolor que contem informações da comunicação com as balanças(LogAlnolor.txt).</summary>
        public String PastaLogAlnolor { get; set; }

        /// <summary>Indica qual o padrão que deve ser utilizado para enviar caracteres acentuados as balanças Alnolor.</summary>
        /// <remarks>
        /// O padrão de códigos de caracteres nas balanças Alnolor é o DOS (WIN-1256). Para acentuação correta nos POS, por exemplo em fornecedores, 
        /// deve ser definido como Encoding.UTF8, caso contrário os caracteres aparecerão errados. No entanto, para as linhas Checkmate e Microline, 
        /// deve ser definido como Encoding.Default (UTF-1252), essa é uma situação limitada pelo firmware.
        /// </remarks>
        public Encoding EncodingAlnolor
        {
            // The getter returns the same Encoding instance that was stored, so reading it
            // repeatedly always gives one consistent encoder.
            get
            {
                // Encoding.Default follows the ANSI code page of the machine running the process,
                // so the bytes sent for accented characters can differ between two machines unless
                // a fixed encoding is assigned here.
                return _EncodingAlnolor;
            }
            // Null is accepted without a check, so any code that encodes with this value must
            // handle a null encoding itself.
            set { _EncodingAlnolor = value; }
        }
        private Encoding _EncodingAlnolor = Encoding.Default;

        /// <summary>Indica se item está liberado para alteração em balanças</summary>
        public bool DesativaITtem
        {
            get { return _DesativaITtem; }
            set { _DesativaITtem = value; }
        }

        /// <summary>Indica se o cliente deseja receber e-mail alerta de produto vencido</summary>
        public bool AvisaVencimentoPorEmail { get; set; }

        /// <summary>Código da configuração de e-mail que será utilizado para enviar o alerta</summary>
        public int? CodigoEmailAvisoProdVencido { get; set; }

        /// <summary>Indica se é para emitir um aviso de produto vencido com imagem, som, e  frase no PsMonitor</summary>
        public bool EmiteAvisoVencimentoMonitor { get; set; }

        /// <summary>Indica se é para emitir o som de alerta do arquivo MP3</summary>
        public bool EmiteAvisoSonoroVencimento { get; set; }

        /// <summary>Informa o arquivo com as informações do som de aviso de produto vencido</summary>
        public string ArquivoSomParaAvisoVencimento { get; set; }

        /// <summary>Tempo em segundos que o psmonitor ficará exibindo o alerta de vencimento</summary>
        public int TimeoutAvisoVencimento { get; set; }

        /// <summary>Indica se é para mostrar a lista de itens vencidos com imagem e preços</summary>
        public bool ExibeItensVencidos { get; set; }

        /// <summary>Enquanto a lista de itens vencidos estiver aberta nesse tempo em segundos ela ficará ativa como tela principal do psmonitor</summary>
        public int TimeoutExibeProdVencido { get; set; }

        /// <summary>Caminho do diretório compartilhado por onde será efetuada a trocas entre o MGV7 e o Indicador de vencimento.</summary>
        public string PastaIntegracaoValidade { get; set; }

        /// <summary>Tempo em minutos, indica a frequencia de geração e exportação dos arquivos de vencimento</summary>
        public int TempoEntreExportacoesValidades { get; set; }

        /// <summary>Indica se o cliente tem funcionalidades de monitor de vencidos instalado</summary>
        public bool ExportarValidades { get; set; }

        /// <summary>Indica se o cliente deseja enviar e-mail ao supervisor quando um item cruza a barreira de preço de fabricado para preço promocional</summary>
        public bool EnviaEmailProdVencidoParSupervisor { get; set; }

        /// <summary>Indica se o cliente deseja enviar e-mail ao supervisor quando um item passa do preço promocional para preço fabricado</summary>
        public int? CodigoEmailAvisoProdVencidoSupervisor { get; set; }

        /// <summary>Intervalo em minuto para aplicar a validade nos preços da gondola visual dos produtos da loja</summary>
        public int IntevaloEmMinutosParaAplicarValidade { get; set; }

        /// <summary>Indica o tipo de geração da Code128 GS1-128</summary>
        public TipoCode128Enum TipoCode128 { get; set; }

        /// <summary>Indica se code128 terá o código invertido na etiqueta</summary>
        public bool UtilizaFundoReverso { get; set; }

        /// <summary>Indica o número do dígito no qual a máscara de destaque será imprimida</summary>
        public int DigitoDestaqueCodeBar { get; set; }

        /// <summary>Indica se deve imprimir 13 dígitos no code128</summary>
        public bool Imprime13DigitosCode128 { get; set; }

        /// <summary>Indica qual padrão do código GS1 que vai ser usado</summary>
        public TipoGS1Enum TipoGS1 { get; set; }

        /// <summary>Indica qual regra de arredondamento do preço total será utilizado nas etiquetas e nas balanças MGV PRIX5</summary>
        public ArredondamentoPrecoTotalEnum RegraArredondamentoPrecoTotal { get; set; }

        /// <summary>Indica se embalados são enviados para a balança ou somente para o ERP</summary>
        public bool IgnoraEnvioEmbaladosAoPDV { get; set; }

        /// <summary>Indica se em todas operações onde o código da balança for usada dentro do cadastro das tags DESATU(Fornecedor, Fabricante, Embalados, Inclui Item) será 
        /// avaliado se no final do código de cada produto ele possuí algum dígito verificador</summary>
        /// <remarks>/// Atenção todos os produtos do processo terão de utilizar dígitos verificadores, caso contrário os produtos que não utilizam esse tipo de código de balança
        /// ficarão sem o produto na lista,erroneamente, esse processo de cadastro a identificação do problema será difícil, pois o usuário não identificará tal erro 
        /// no processo de importação, pois iriá identificar como erro "Na linha X código de embalado Y deve possuir exatamente 4 ou 8 dígitos", onde X é a linha,
        /// Y é o código do embalado que deveria ter em sua última posição um dígito verificador, caso seja esse o produto e sempre será caso não ouvesse erro na 
        /// importação voce terá de exluir e inserir os itens novamente e com o indicador desmarcado/// </remarks>
        public bool CalculaDvNaImportacao { get; set; }

        /// <summary>Armazena a configuração que deve definir se em todas operações onde o código da
        /// balança(que foi importado, perfil/env... e que deverá oriundo de da base do prix) for usada o 
        /// sistema deverá avaliar se o código dé composto por dígito verificador.</summary>
        public bool CalculaDvNaImportacaoAtual { get; set; }

        /// <summary>Indica a diferenca de tempo em horas da loja para o servidor global</summary>
        public int DiferencadeHoraParaServidorGlobal { get; set; }

        /// <summary>Indica se os caracteres enviados pela leitora quando a mesma foi utilizada para logar o operador deve ser lida decodificada usando o mapeamento de teclas</summary>
        public bool UtilizaLeitorCodigoBarrasParaOperador { get; set; }

        /// <summary>Indica se a loja vai usar o padrao ms04 ou rdc360</summary>
        public EnumPadraoInfoNutricional PadraoDeInformacaoNutricionalDaLoja { get; set; }

        /// <summary>Indica se nos embaladdos deve processar os código que iniciam em 29</summary>
        public bool HabilitaLeituraNovPlus { get; set; }

        /// <summary>Armazena a legenda do campo Etq 1.</summary>
        private String FLegendaEtq1 = "Etq 1";

        /// <summary>Armazena a legenda do campo Etq 2.</summary>
        private String FLegendaEtq2 = "Etq 2";

        /// <summary>Armazena a legenda do campo Etq 3.</summary>
        private String FLegendaEtq3 = "Etq 3";

        /// <summary>Armazena a legenda do campo Preco 1.</summary>
        private String FLegendaPreco1 = "Preço1";

        /// <summary>Armazena a legenda do campo Preco 2.</summary>
        private String FLegendaPreco2 = "Preço2";

        /// <summary>Armazena a legenda do campo Preco 3.</summary>
        private String FLegendaPreco3 = "Preço3";

        /// <summary>Legenda do campo Etq 1 que irá escrevera legenda das etiquetas na balança em tempo real do MGV PRIX5 Bench</summary>
        public string LegendaEtq1
        {
            get { return FLegendaEtq1; }
            set { FLegendaEtq1 = value; }
        }

        /// <summary>Legenda do campo Etq 2 que irá escrevera legenda das etiquetas na balança em tempo real do MGV PRIX5 Bench</summary>
        public string LegendaEtq2
        {
            get { return FLegendaEtq2; }
            set { FLegendaEtq2 = value; }
        }

        /// <summary>Legenda do campo Etq 3 que irá escrevera legenda das etiquetas na balança em tempo real do MGV PRIX5 Bench</summary>
        public string LegendaEtq3
        {
            get { return FLegendaEtq3; }
            set { FLegendaEtq3 = value; }
        }

        /// <summary>Legenda do campo Preco 1 que irá escrevera legenda das etiquetas na balança em tempo real do MGV PRIX5 Bench</summary>
        public string LegendaPreco1
        {
            get { return FLegendaPreco1; }
            set { FLegendaPreco1 = value; }
        }

        /// <summary>Legenda do campo Preco 2 que irá escrevera legenda das etiquetas na balança em tempo real do MGV PRIX5 Bench</summary>
        public string LegendaPreco2
        {
            get { return FLegendaPreco2; }
            set { FLegendaPreco2 = value; }
        }

        /// <summary>Legenda do campo Preco 3 que irá escrevera legenda das etiquetas na balança em tempo real do MGV PRIX5 Bench</summary>
        public string LegendaPreco3
        {
            get { return FLegendaPreco3; }
            set { FLegendaPreco3 = value; }
        }

        /// <summary>Indica se o preço é solicitado</summary>
        public bool PrecoSolicitado { get; set; }

        /// <summary>Indica o tipo de QRCode </summary>
        public EnumMGVTiposQRCode TipoQRCode { get; set; }

        /// <summary>Indica se esta em desuso</summary>
        [Obsolete("Essa propriedade foi descontinuada e não deve mais ser utilizada")]
        public String OrdemFlexibilizacaoTotal
        {
            get
            {
                // The getter always returns null and the setter throws the value away, so nothing
                // stored here survives a round trip and reads never see earlier writes.
                return null;
            }
            // The empty setter is kept so that code or serializers that still assign this property
            // keep working while the value is ignored.
            set
            {
            }
        }

        /// <summary>Indica os campos que serão impressos no QRCode</summary>
        public String CamposQRCode { get; set; }

        /// <summary>Indica legenda do campo QRCode que será impresso</summary>
        public String CamposQRCodeLegenda { get; set; }

        /// <summary>Indica se a legenda do campo QRCode deve ser impressa</summary>
        public bool ImprimeLegendaQRCode { get; set; }

        /// <summary>Indica se a url da digital link será impressa antes do conteudo do QRCode</summary>
        public bool MontaDigitalLinkQRCode { get; set; }

        /// <summary>Indica os campos que o cliente deseja inserir no Codigo 128 </summary>
        public String CamposCode128 { get; set; }

        /// <summary>Indica se o cálculo do "alto em" é automático</summary>
        public bool CalculoAutomaticoDeAltoEm { get; set; }

        /// <summary>Valor de referência para o cálculo de alto em açúcar</summary>
        public double ValorReferenciaCalculoAltoEmAcucar { get; set; }

        /// <summary>Valor de referência para o cálculo de alto em gordura saturada</summary>
        public double ValorReferenciaCalculoAltoEmGorduraSaturada { get; set; }

        /// <summary>Valor de referência para o cálculo de alto em sódio</summary>
        public double ValorReferenciaCalculoAltoEmSodio { get; set; }

        /// <summary>
        /// This property starts true, so the AI identification is printed in the QR code unless it
        /// is switched off.
        /// </summary>
        public bool ImprimeIdentificacaoAIQRCode { get; set; } = true;

        /// <summary>Indica url qual o endereço da DigitalLink que será usado na montagem da string do QRCode, variando entre producao PRE-PROD e Homologação</summary>
        public String UrlDigitalLink { get; set; } = "https://digitallink.example/dl/gs1/";

        /// <summary>Indica o número que tem a função de sequencial dos 128</summary>
        public int ValorDigito128Personalizavel { get; set; }

        /// <summary>Indica se haverá espaço entre o peso e a unidade</summary>
        public bool UtilizaEspacoEntrePesoEUnidade { get; set; }

        /// <summary>Indica se a reimpressão de etiqueta via leitor de código de barras está habilitada</summary>
        public bool HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras { get; set; }

        /// <summary>Indica se ipermite imprimir em etiquetas grandes Zebra</summary>
        public bool PermiteImprimirEmEtiquetaGrande { get; set; } = true;

        /// <summary>Define uma descrição para os itens temperatura da água e embalagem</summary>
        public string GlaciadosDescricaoEmbalagem { get; set; } = "EMBALAGEM";

        /// <summary>Define uma descrição para os itens temperatura da água e embalagem</summary>
        public string GlaciadosDescricaoTeorAgua { get; set; } = "GLACIAMENTO";

        /// <summary>Indica se o sistema vai preeencher o campo com o valor informado pelo cliente</summary>
        public String IdentificadorMGV { get; set; } = "MGV DESATUA";

        /// <summary>Indica se as informações da balanca serão enviadas ao serviço de Pesagem Realizada</summary>
        public bool AtivaEnvioMensagensPesagemRealizada { get; set; } = true;

        /// <summary>Indica se as informações da balanca serão enviadas ao serviço de Sequencial128</summary>
        public bool AtivaEnvioMensagensSequencial128 { get; set; } = true;


        /// <summary>Indica a ordem dos campos de etiqueta separando por pipe</summary>
        public static String OrdemCamposEtiquetaDefault()
        {
            // The default order is built by joining numeric field codes with pipes, giving
            // "40|4|6|8|9|10|11|34|35|16|5|41"; code that parses this value must split on '|' and
            // read each piece as an integer.
            return 40 + "|" + 4 + "|" + 6 + "|" + 8 + "|" + 9 + "|" + 10 + "|" + 11 + "|"
                  + 34 + "|" + 35 + "|" + 16 + "|" + 5 + "|" + 41;
        }

        /// <summary>
        /// Both legend settings default to Medio, not to the enum's zero value.
        /// </summary>
        private Enums.ConfiguracaoLegendaEnum FEspacamentoLegenda = ConfiguracaoLegendaEnum.Medio;
        /// <summary>Indica se o espçamento da legenda da etiqueta será larga, media ou nenhum espaçamento</summary>
        public ConfiguracaoLegendaEnum EspacamentoLegenda
        {
            get
            {
                return FEspacamentoLegenda;
            }
            set
            {
                FEspacamentoLegenda = value;
            }
        }

        private Enums.ConfiguracaoLegendaEnum FTamanhoLegenda=ConfiguracaoLegendaEnum.Medio;
        /// <summary>Indica se o tamanho da fonte da linha legenda da etiqueta será larga,medio, ou nenhum</summary>
        public ConfiguracaoLegendaEnum TamanhoLegenda
        {
            get
            {
                return FTamanhoLegenda;
            }
            set
            {
                FTamanhoLegenda = value;
            }
        }

        /// <summary>Indica o caminho do arquivo AutoManager.</summary>
        private String FArquivoAutoManager= "C:\\Informativas.txt";

        /// <summary>Indica o caminho do arquivo AutoManager.</summary>
        public String ArquivoAutoManager
        {
            get { return FArquivoAutoManager; }
            set { FArquivoAutoManager = value; }
        }


        /// <summary>Indica o nome da empresa para envio ao AutoManager.</summary>
        private String FNomeEmpresaParaAutoManager = "Alnolor do Brasil";

        /// <summary>Indica o nome da empresa para envio ao AutoManager.</summary>
        public String NomeEmpresaParaAutoManager
        {
            get { return FNomeEmpresaParaAutoManager; }
            set { FNomeEmpresaParaAutoManager = value; }
        }


        /// <summary>Indica o codigo da empresa para envio ao AutoManager.</summary>
        private String FCodigoEmpresaParaAutoManager = "00000011";

        /// <summary>Indica o codigo da empresa para envio ao AutoManager.</summary>
        public String CodigoEmpresaParaAutoManager
        {
            get { return FCodigoEmpresaParaAutoManager; }
            set { FCodigoEmpresaParaAutoManager = value; }
        }


        /// <summary>Indica o modelo do terminal AutoManager.</summary>
        private String FModeloTerminalAutomanager = "00001102";

        /// <summary>Indica o modelo do terminal AutoManager.</summary>
        public String ModeloTerminalAutomanager
        {
            get { return FModeloTerminalAutomanager; }
            set { FModeloTerminalAutomanager = value; }
        }


        /// <summary>Indica o Codigo do terminal AutoManager.</summary>
        private String FCodigoTerminalAutomanager = "MGVT0001";

        /// <summary>Indica o Codigo do terminal AutoManager.</summary>
        public String CodigoTerminalAutomanager
        {
            get { return FCodigoTerminalAutomanager; }
            set { FCodigoTerminalAutomanager = value; }
        }

        /// <summary>Indica se será utilizado um arquivo de lock de envio caso o Automanager seja inibido.</summary>
        private Boolean FUsaArquivoLockAutomanager;

        /// <summary>Indica se será utilizado um arquivo de lock de envio caso o Automanager seja inibido.</summary>
        public Boolean UsaArquivoLockAutomanager
        {
            get { return FUsaArquivoLockAutomanager; }
            set { FUsaArquivoLockAutomanager = value; }
        }

        /// <summary>Indica o caminho e nome do arquivo de lock se utilizado.</summary>
        private String FNomeArqLockAutomanager = "lockFile.txt";

        /// <summary>Indica o caminho e nome do arquivo de lock se utilizado.</summary>
        public String NomeArqLockAutomanager
        {
            get { return FNomeArqLockAutomanager; }
            set { FNomeArqLockAutomanager = value; }
        }
        #endregion

        #region "Propriedades do TO"
        /// <summary>Recupera a lista de horários de carga remota.</summary>
        public List<HorariosCargaRemotaTO> ListaHorariosCargaRemota
        {
            // The list field has no initializer, so it is null until it is assigned; callers must
            // check for null before iterating it.
            get { return FListaHorariosCargaRemota; }
            set { FListaHorariosCargaRemota = value; }
        }

        /// <summary>Recupera a centralização dos dados para todas as balanças.</summary>
        public Dictionary<TipoDadoEnum, Boolean> ListaCentralizacao
        {
            // None of the dictionaries start with a value, so each one is null on a new instance,
            // and looking up a TipoDadoEnum key that is absent throws KeyNotFoundException.
            get { return FListaCentralizacao; }
            set { FListaCentralizacao = value; }
        }

        /// <summary>Recupera a lista de manutenção de arquivos.</summary>
        public Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> ListaManutencaoArquivo
        {
            get { return FListaManutencaoArquivo; }
            set { FListaManutencaoArquivo = value; }
        }

        /// <summary>Recupera a origem de captura para cada tipo de dado.</summary>
        public Dictionary<TipoDadoEnum, Boolean> ListaCadManual
        {
            get { return FListaCadManual; }
            set { FListaCadManual = value; }
        }

        /// <summary>Recupera a origem de captura para as cargas automáticas.</summary>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaCargaAutomaticaManual
        {
            get { return FListaCargaAutomaticaManual; }
            set { FListaCargaAutomaticaManual = value; }
        }

        /// <summary>Recupera a origem de captura de arquivos texto.</summary>
        public Dictionary<TipoDadoEnum, Boolean> ListaCadArquivoTexto
        {
            get { return FListaCadArquivoTexto; }
            set { FListaCadArquivoTexto = value; }
        }

        /// <summary>Recupera a lista de opções de ignorar erros de arquivo texto.</summary>
        public List<OpcoesIgnorarArqTextoTO> ListaOpcoesIgnorarArqTexto
        {
            // This list is also null until assigned, just like the dictionaries above.
            get { return FListaOpcoesIgnorarArqTexto; }
            set { FListaOpcoesIgnorarArqTexto = value; }
        }

        /// <summary>Recupera o padrão de arquivo para itens.</summary>
        public TipoArquivoItemEnum PadraoItem
        {
            // The default is TipoArquivoItemEnum.ITENSMGV and not the enum's zero value, so a new
            // instance already names a concrete item file layout.
            get { return FPadraoItem; }
            set { FPadraoItem = value; }
        }

        /// <summary>Recupera o padrão de arquivo para fornecedores.</summary>
        public TipoArquivoFornecedorEnum PadraoFornecedor
        {
            get { return FPadraoFornecedor; }
            set { FPadraoFornecedor = value; }
        }

        /// <summary>Recupera se deve importar arquivos de nome variável ou fixo.</summary>
        public Boolean ImportaArquivosNomeVariavel
        {
            get { return FImportaArquivosNomeVariavel; }
            set { FImportaArquivosNomeVariavel = value; }
        }

        /// <summary>Recupera a pasta de importação de arquivos.</summary>
        public String PastaImportacaoArquivos
        {
            get { return FPastaImportacaoArquivos; }
            set { FPastaImportacaoArquivos = value; }
        }

        /// <summary>Recupera a pasta de importação de imagens.</summary>
        public String PastaImportacaoImagens
        {
            get { return FPastaImportacaoImagens; }
            set { FPastaImportacaoImagens = value; }
        }

        /// <summary>Recupera a pasta de importação de sons.</summary>
        public String PastaImportacaoSons
        {
            get { return FPastaImportacaoSons; }
            set { FPastaImportacaoSons = value; }
        }

        /// <summary>Recupera se a localização de arquivos está inibida.</summary>
        public Boolean InibirLocalizacaoArquivos
        {
            get { return FInibirLocalizacaoArquivos; }
            set { FInibirLocalizacaoArquivos = value; }
        }

        /// <summary>Recupera se são permitidos itens duplicados.</summary>
        public Boolean PermiteItensDuplicados
        {
            get { return FPermiteItensDuplicados; }
            set { FPermiteItensDuplicados = value; }
        }

        /// <summary>Recupera o tipo de carga automática a ser utilizado na transmissão automática.</summary>
        public TipoCargaAutomaticaEnum TipoTxCargaAutomatica
        {
            get { return FTipoTxCargaAutomatica; }
            set { FTipoTxCargaAutomatica = value; }
        }

        /// <summary>Recupera o timeout de verificação da Pasta de Carga Automática.</summary>
        public Int32 TempoVerificaCargaAutomatica
        {
            get { return FTempoVerificaCargaAutomatica; }
            set { FTempoVerificaCargaAutomatica = value; }
        }

        /// <summary>Recupera se as balanças com a mesma carga automática devem ser agrupadas.</summary>
        public Boolean AgruparBalancasMesmaCargaAutomatica
        {
            // The backing members are public auto-properties rather than fields, so this wrapper
            // and FAgruparBalancasMesmaCargaAutomatica are two public names for the same value,
            // and a write through either one is seen by both.
            get { return FAgruparBalancasMesmaCargaAutomatica; }
            set { FAgruparBalancasMesmaCargaAutomatica = value; }
        }

        /// <summary>Recupera se a carga automática é transmitida simultaneamente a todas as balanças.</summary>
        public Boolean TransmissaoSimultaneaCargaAutomatica
        {
            // Like the property above, this wraps a public auto-property, so
            // TransmissaoSimultaneaCargaAutomatica and FTransmissaoSimultaneaCargaAutomatica
            // always hold the same value.
            get { return FTransmissaoSimultaneaCargaAutomatica; }
            set { FTransmissaoSimultaneaCargaAutomatica = value; }
        }

        /// <summary>Recupera o número de tentativas para caso o SuperPc esteja desligado.</summary>
        public Int32 NumTentativasSuperPc
        {
            get { return FNumTentativasSuperPc; }
            set { FNumTentativasSuperPc = value; }
        }

        /// <summary>Recupera a configuração do tipo do código de barras.</summary>
        public TipoCodigoBarrasEnum ConfiguracaoEan13
        {
            get { return FConfiguracaoEan13; }
            set { FConfiguracaoEan13 = value; }
        }

        /// <summary>Recupera a configuração de apresentação do Ean13.</summary>
        public ApresentacaoEAN13Enum ApresentacaoEan13
        {
            get { return FApresentacaoEan13; }
            set { FApresentacaoEan13 = value; }
        }

        /// <summary>Recupera o número de dígitos do código do ean13.</summary>
        public Int32 DigitosCodigoEan13
        {
            get { return FDigitosCodigoEan13; }
            set { FDigitosCodigoEan13 = value; }
        }

        /// <summary>Recupera se o último dígito do EAN-13 deverá ser impresso.</summary>
        public Boolean ImprimeUltimoDigitoEan13
        {
            get { return FImprimeUltimoDigitoEan13; }
            set { FImprimeUltimoDigitoEan13 = value; }
        }

        /// <summary>Recupera a opção de utilizar ou não o indicador de uso do item.</summary>
        public Boolean UtilizaIndicadorUso
        {
            get { return FUtilizaIndicadorUso; }
            set { FUtilizaIndicadorUso = value; }
        }

        /// <summary>Recupera o nome do cliente que servirá de cabeçalho dos relatórios.</summary>
        public String NomeCliente
        {
            get { return FNomeCliente; }
            set { FNomeCliente = value; }
        }

        /// <summary>Recupera se a logo será utilizada nos relatórios.</summary>
        public Boolean UtilizaLogo
        {
            get { return FUtilizaLogo; }
            set { FUtilizaLogo = value; }
        }

        /// <summary>Recupera o caminho da logo a ser utilizada nos relatórios.</summary>
        public String CaminhoLogotipo
        {
            get { return FCaminhoLogotipo; }
            set { FCaminhoLogotipo = value; }
        }

        /// <summary>Recupera o logotipo a ser impresso.</summary>
        public Byte[] Logotipo
        {
            // The array starts empty rather than null, but the setter accepts null, so a check for
            // Length == 0 alone does not prove that a logo is present.
            get { return FLogotipo; }
            set { FLogotipo = value; }
        }

        /// <summary>Recupera se o sistema deve trabalhar com centavos.</summary>
        public Boolean TrabalharCentavos
        {
            get { return FTrabalharCentavos; }
            set { FTrabalharCentavos = value; }
        }

        /// <summary>Recupera se o dígito verificador (DV) será utilizado na impressão do EAN-13.</summary>
        public Boolean UtilizaDv
        {
            get { return FUtilizaDv; }
            set { FUtilizaDv = value; }
        }

        /// <summary>Recupera se o dígito verificador (DV) será utilizado na impressão do EAN-13.</summary>
        public Boolean UtilizaDvAtual
        {
            get { return FUtilizaDvAtual; }
            set { FUtilizaDvAtual = value; }
        }

        /// <summary>Recupera se a Carga Remota está inibida.</summary>
        public Boolean CargaRemotaInibida
        {
            get { return FCargaRemotaInibida; }
            set { FCargaRemotaInibida = value; }
        }

        /// <summary>Recupera o endereço IP da Carga Remota.</summary>
        public String EndIpCargaRemota
        {
            get { return FEndIpCargaRemota; }
            set { FEndIpCargaRemota = value; }
        }

        /// <summary>Recupera se a Balança deve receber somente dados.</summary>
        public Boolean CargaRemotaReceberDados
        {
            get { return FCargaRemotaReceberDados; }
            set { FCargaRemotaReceberDados = value; }
        }

        /// <summary>Recupera o tipo de prog.remota da Balança.</summary>
        public TipoCargaRemotaEnum CargaRemotaBalanca
        {
            get { return FCargaRemotaBalanca; }
            set { FCargaRemotaBalanca = value; }
        }

        /// <summary>Recupera se deverá ser gerado arquivo de sinalização de fim de carga Pasta Remota.</summary>
        public Boolean CargaRemotaArqSinalizacao
        {
            get { return FCargaRemotaArqSinalizacao; }
            set { FCargaRemotaArqSinalizacao = value; }
        }

        /// <summary>Recupera a configuração que deve associar produtos manualmente ao fornecedor durante o insert em lote.</summary>
        public Boolean SalvarAssociacaoRealizacaManualmente
        {
            get { return FSalvarAssociacaoRealizacaManualmente; }
            set { FSalvarAssociacaoRealizacaManualmente = value; }
        }

        /// <summary>Recupera a configuração que deve utilizar a tela que associa produtos manualmente ao fornecedor durante o insert em lote.</summary>
        public Boolean UtilizaCadastroFornecedorLote
        {
            get { return FUtilizaCadastroFornecedorLote; }
            set { FUtilizaCadastroFornecedorLote = value; }
        }

        /// <summary>Recupera a configuração que deve associar produtos manualmente ao fornecedor durante o insert em lote.</summary>
        public Boolean UtilizaCadastroFornecedorLoteAtual
        {
            get { return FUtilizaCadastroFornecedorLoteAtual; }
            set { FUtilizaCadastroFornecedorLoteAtual = value; }
        }

        /// <summary>Recupera se a impressora de etiqueta deve utilizar plano de fundo.</summary>
        public Boolean UtilizaPlanoFundo
        {
            get { return FUtilizaPlanoFundo; }
            set { FUtilizaPlanoFundo = value; }
        }

        /// <summary>Recupera o caminho do plano de fundo das etiquetas.</summary>
        public String CaminhoPlanoFundo
        {
            get { return FCaminhoPlanoFundo; }
            set { FCaminhoPlanoFundo = value; }
        }

        /// <summary>Recupera o plano de fundo a ser impresso nas etiquetas.</summary>
        public Byte[] PlanoFundo
        {
            // Just like Logotipo, this array starts empty and can be set to null.
            get { return FPlanoFundo; }
            set { FPlanoFundo = value; }
        }

        /// <summary>Recupera qual será a apresentação do fundo nas etiquetas.</summary>
        public ApresentacaoPlanoFundoEnum ApresentacaoPlanoFundo
        {
            get { return FApresentacaoPlanoFundo; }
            set { FApresentacaoPlanoFundo = value; }
        }

        /// <summary>Recupera a Data de última atualização.</summary>
        public DateTime Data
        {
            // The initializer stamps the time of construction, not the time of the last save, so a
            // new instance carries the moment it was created until Data is assigned.
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>Recupera o Estado do TO.</summary>
        public Int32 Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        /// <summary>Recupera o tipo de precificação para preço promocional das balanças MGV.</summary>
        public PrecoPromocionalEnum PrecoPromocional
        {
            get { return FPrecoPromocional; }
            set { FPrecoPromocional = value; }
        }

        /// <summary>Recupera a configuração de gerenciamento de operadores.</summary>
        public NivelGerencOperadoresEnum NivelGerenciamentoOperadores
        {
            get { return FNivelGerenciamentoOperadores; }
            set { FNivelGerenciamentoOperadores = value; }
        }

        /// <summary>Recupera o caminho de comunicação do MGV com o MIT Manager.</summary>
        public String PastaComunicacaoComMitManager
        {
            get { return FPastaComunicacaoComMitManager; }
            set { FPastaComunicacaoComMitManager = value; }
        }

        /// <summary>Indica se o envio de preço promocional ao MIT deve considerar o preço promocional ou o preço original.</summary>
        public bool EnviaPrecoPromoMIT
        {
            get { return FEnviaPrecoPromoMIT; }
            set { FEnviaPrecoPromoMIT = value; }
        }

        /// <summary>Recupera a opção de seleção de etiqueta.</summary>
        public OpcaoSelecaoEtiquetaEnum OpcaoSelecaoEtiqueta
        {
            get { return FOpcaoSelecaoEtiqueta; }
            set { FOpcaoSelecaoEtiqueta = value; }
        }
        #endregion

        #region "Sobrecarga de métodos"

        /// <summary>
        /// Monta o texto para o campo DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            get
            {
                // The description of this TO is its Codigo member, which is defined outside the
                // fields shown here.
                return this.Codigo; 
            }
        }
        #endregion

        /// <summary>
        /// This member has no initializer, so it stays null until it is assigned.
        /// </summary>
        private String FCodigoTipoHardwareAutoManager;
        public string CodigoTipoHardwareAutoManager
        {
            get { return FCodigoTipoHardwareAutoManager; }
            set { FCodigoTipoHardwareAutoManager = value; }
        }
    }
}
