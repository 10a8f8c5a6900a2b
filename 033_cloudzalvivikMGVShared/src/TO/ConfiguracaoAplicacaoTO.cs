using System;
using System.Collections.Generic;
using System.Text;
using cloud.zalvivik.MGV.Shared.Enum;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Carries the station's settings as plain get/set pairs. No setter checks ranges, nulls or how
    /// settings relate to each other, so callers have to enforce the rules described in the
    /// property comments. Fields without an initializer start at the language default: false, 0,
    /// the enum's zero value, or null for collections and strings.
    /// </summary>
    public class ConfiguracaoAplicacaoTO : AbstractTO
    {
        #region Atributos

        /// <summary>
        /// This dictionary is null until it is assigned. Readers must handle null, and must also
        /// handle an EnumTipoDado key that is missing, which a lookup by indexer would throw on.
        /// </summary>
        private Dictionary<EnumTipoDado, bool> listaCentralizacao;
        private EnumTipoCodigoBarras configuracaoEan13;
        private EnumApresentacaoEAN13 apresentacaoEan13;
        private int digitosCodigoEan13;
        private bool imprimeUltimoDigitoEan13;
        private bool utilizaIndicadorUso;
        private string nomeCliente;
        private bool trabalharCentavos;
        private bool utilizaDv;
        private bool utilizaDvAtual;
        private bool salvarAssociacaoRealizacaManualmente;
        /// <summary>
        /// It defaults to true, so supplier setup for batch weighing appears unless it is turned
        /// off.
        /// </summary>
        private bool utilizaCadastroFornecedorLote = true;
        /// <summary>
        /// The value is DateTime.MinValue until it is set, so a configuration that has never been
        /// saved looks like it was changed at the earliest possible date.
        /// </summary>
        private DateTime data;
        private EnumPrecoPromocional precoPromocional;
        private EnumNivelGerenciamentoOperadores nivelGerenciamentoOperadores;
        private bool enviaCargaSimultanea;
        private bool desativaItem;
        private bool avisaVencimentoPorEmail;
        /// <summary>
        /// Null means no e-mail code is chosen, which is different from 0. This also applies to the
        /// supervisor code.
        /// </summary>
        private int? codigoEmailAvisoProdVencido;
        private bool emiteAvisoVencimentoMonitor;
        private bool emiteAvisoSonoroVencimento;
        private string arquivoSomParaAvisoVencimento;
        private int timeoutAvisoVencimento;
        private bool exibeItensVencidos;
        /// <summary>
        /// This is in milliseconds. For example, 5000 waits 5 seconds after a weighing.
        /// </summary>
        private int timeoutExibeProdVencido;
        private string pastaIntegracaoValidade;
        /// <summary>
        /// This is in hours. For example, 24 exports once a day, and 0 leaves no gap between
        /// exports.
        /// </summary>
        private int tempoEntreExportacoesValidades;
        private bool exportarValidades;
        private bool enviaEmailProdVencidoParSupervisor;
        private int? codigoEmailAvisoProdVencidoSupervisor;
        private int intervaloEmMinutosParaAplicarValidade;
        private EnumTipoCode128 tipoCode128;
        private bool utilizaFundoReverso;
        /// <summary>
        /// This is used only while utilizaFundoReverso is true. Its default of 0 selects no digit
        /// that was configured explicitly.
        /// </summary>
        private int digitoDestaqueCodeBar;
        private bool imprime13DigitosCode128;
        private EnumTipoGS1 tipoGS1;
        private EnumArredondamentoPrecoTotal regraArredondamentoPrecoTotal;
        private bool ignoraEnvioEmbaladosAoPDV;
        private bool calculaDvNaImportacao;
        /// <summary>
        /// This is a whole number of hours and can be negative. For example, -3 moves the global
        /// server time three hours back.
        /// </summary>
        private int diferencaDeHoraParaServidorGlobal;
        /// <summary>
        /// The mass and currency units default to "kg" and "R$". Combined with
        /// utilizaEspacoEntrePesoEUnidade, a weight of 1,250 prints as "1,250 kg" when that flag is
        /// true and "1,250kg" when it is false.
        /// </summary>
        private string unidadeMassa = "kg";
        private string unidadeMonetaria = "R$";
        /// <summary>
        /// The default is read from Encoding.Default each time an instance is created, so it
        /// depends on the runtime hosting this .NET Standard library. On .NET Core and later it is
        /// the UTF-8 code page, and on .NET Framework it is the machine's ANSI code page. Two hosts
        /// can therefore start with different values unless the setting is stored and reloaded.
        /// </summary>
        private int encodingCodePage = System.Text.Encoding.Default.CodePage;
        /// <summary>
        /// This field is kept separately from encodingCodePage, and neither setter updates the
        /// other. Changing one leaves the other as it was, so code that reads both must decide
        /// which one wins.
        /// </summary>
        private EnumTipoEncoding tipoEncoding = EnumTipoEncoding.Default;
        /// <summary>
        /// This is null until it is assigned, just like listaCentralizacao, and a missing key has
        /// to be handled.
        /// </summary>
        private Dictionary<EnumTipoDado, bool> listaCadArquivoTexto;
        private bool importaArquivosNomeVariavel;
        /// <summary>
        /// The item file format defaults to ITENSMGV. The supplier format below has no initializer,
        /// so it starts at its enum's zero value.
        /// </summary>
        private EnumTipoArquivoItem padraoItem = EnumTipoArquivoItem.ITENSMGV;
        private EnumTipoArquivoFornecedor padraoFornecedor;
        private bool cargaRemotaArqSinalizacao;
        private bool cargaRemotaComportamentoArqSinalizacao;
        /// <summary>
        /// This is null until it is assigned. A data type with no entry has no removal option here.
        /// </summary>
        private Dictionary<EnumTipoDado, EnumManutencaoArquivo> listaManutencaoArquivo;
        /// <summary>
        /// This is null until it is assigned.
        /// </summary>
        private Dictionary<EnumTipoDado, bool> listaCadManual;
        private bool inibirLocalizacaoArquivos;
        private bool permiteItensDuplicados;
        /// <summary>
        /// This is in minutes, and 0 turns automatic loading off. For example, 10 checks the folder
        /// every ten minutes.
        /// </summary>
        private int tempoVerificaCargaAutomatica;
        /// <summary>
        /// Per the property comment, the accepted values are 0 to 9. The setter does not limit the
        /// value to that range.
        /// </summary>
        private int numTentativasSuperPc;
        private bool cargaRemotaInibida;
        private bool cargaRemotaReceberDados;
        private EnumTipoCargaRemota cargaRemotaBalanca;
        /// <summary>
        /// This holds the wizard's screen step. It starts at 0 for a new instance.
        /// </summary>
        private int estado;
        private string pastaImportacaoArquivos;
        private string pastaImportacaoImagens;
        private string pastaImportacaoSons;
        private bool utilizaLogo;
        private string caminhoLogotipo;
        /// <summary>
        /// The getter hands out the same array the field holds. Changing its bytes changes the
        /// configuration, so copy it before editing. This also applies to planoFundo.
        /// </summary>
        private byte[] logotipo;
        private bool utilizaPlanoFundo;
        private EnumApresentacaoPlanoFundo apresentacaoPlanoFundo;
        private string caminhoPlanoFundo;
        private byte[] planoFundo;
        /// <summary>
        /// This is null until it is assigned, so an unset schedule and an empty schedule look
        /// different to callers.
        /// </summary>
        private List<HorariosCargaRemotaTO> listaHorariosCargaRemota;
        /// <summary>
        /// This is null until it is assigned.
        /// </summary>
        private Dictionary<EnumTipoDado, EnumOpcoesComunicacao> listaCargaAutomaticaManual;
        private EnumTipoCargaAutomatica tipoTxCargaAutomatica;
        /// <summary>
        /// This is null until it is assigned.
        /// </summary>
        private List<OpcoesIgnorarArqTextoTO> listaOpcoesIgnorarArqTexto;
        private string pastaComunicacaoComMitManager;
        private EnumPadraoInfoNutricional padraoInfoNutricional;
        private string ordemCamposEtiqueta;
        private EnumSelecaoEtiqueta opcaoSelecaoEtiqueta;
        private string legendaEtq1;
        private string legendaEtq2;
        private string legendaEtq3;
        private bool habilitaReimpressaoEtiquetaViaLeitorCodigoBarras;
        private bool precoSolicitado;
        private string legendaPreco1;
        private string legendaPreco2;
        private string legendaPreco3;
        /// <summary>
        /// The dictionary starts empty, so a fresh instance can be enumerated without a null check.
        /// The setter still accepts null, though, so code reading it after an assignment should not
        /// assume it is present.
        /// </summary>
        private Dictionary<string, string> variaveisEtiquetaParaCarga = new Dictionary<string, string>();
        private EnumMGVTiposQRCode tipoQRCode;
        /// <summary>
        /// Both caption settings default to Medio, not to the enum's zero value.
        /// </summary>
        private EnumMGVConfiguracaoLegenda espacamentoLegenda = EnumMGVConfiguracaoLegenda.Medio;
        private EnumMGVConfiguracaoLegenda tamanhoLegenda = EnumMGVConfiguracaoLegenda.Medio;
        private string camposQRCode;
        private string camposQRCodeLegenda;
        private bool imprimeLegendaQRCode;
        /// <summary>
        /// It defaults to true, so the GS1 identifiers are printed around the QR data unless this
        /// is turned off.
        /// </summary>
        private bool imprimeIdentificacaoAIQRCode = true;
        private bool montaDigitalLinkQRCode;
        /// <summary>
        /// This default is used until a value is stored. Montagem only uses it when
        /// montaDigitalLinkQRCode is true.
        /// </summary>
        private string urlDigitalLink = "https://id.gs1.org/7504000003824";
        /// <summary>
        /// This is a public field, not a property, so serializers and model binders that only look
        /// at properties will skip it. Its list starts empty and is not null, but any code can
        /// replace or null the reference directly.
        /// </summary>
        public List<int> ConfiguracaoCamposCode128 = new List<int>();
        /// <summary>
        /// It has no access modifier, so it is private. It defaults to true, which means a new
        /// instance allows large labels until something turns it off.
        /// </summary>
        bool permiteImprimirEmEtiquetaGrande = true;
        private string glaciadosDescricaoEmbalagem;
        private string glaciadosDescricaoTeorAgua;
        private bool utilizaLeitorCodigoBarrasParaOperador;
        private string camposCode128;
        private int valorDigito128Personalizavel;
        private bool utilizaPadraoNovPlus;
        private bool calculoAutomaticoDeAltoEm;
        private double valorReferenciaCalculoAltoEmAcucar;
        private double valorReferenciaCalculoAltoEmGorduraSaturada;
        private double valorReferenciaCalculoAltoEmSodio;
        private string ordemFlexibilizacaoTotal;
        private bool utilizaEspacoEntrePesoEUnidade;
        /// <summary>
        /// This field and identificadorMGV start with fixed placeholder text. Code that needs a
        /// real value must check that one has been assigned.
        /// </summary>
        private string chaveCriptoControle = "CRIPTOGRAFIA-DE-CONTROLE";
        private string identificadorMGV = "IDENTIFICADOR MGV";
        private bool ativaEnvioMensagensPesagemRealizada;
        private bool ativaEnvioMensagensSequencial128;
        #endregion Atributos

        #region Propriedades

        /// <summary>
        /// Lista de centralização de Operadores
        /// A chave Inteiro referencia ao enumerador EnumTipoDado
        /// Que identifica qual dado pertence a centralização.
        /// O valor boleano identifica se esta Centralizado ou não
        /// Caso true - centralizado
        /// </summary>
        public Dictionary<EnumTipoDado, bool> ListaCentralizacao
        {
            get { return listaCentralizacao; }
            set { listaCentralizacao = value; }
        }

        /// <summary>
        /// Padrão do ean-13 impresso
        /// </summary>
        public EnumTipoCodigoBarras ConfiguracaoEan13
        {
            get { return configuracaoEan13; }
            set { configuracaoEan13 = value; }
        }

        /// <summary>
        /// Padrão do ean-13 impresso
        /// </summary>
        public EnumApresentacaoEAN13 ApresentacaoEan13
        {
            get { return apresentacaoEan13; }
            set { apresentacaoEan13 = value; }
        }


        /// <summary>
        /// Quantidade de Digitos do código de barras EAN13
        /// </summary>
        public int DigitosCodigoEan13
        {
            get { return digitosCodigoEan13; }
            set { digitosCodigoEan13 = value; }
        }


        /// <summary>
        /// Verifica se neste MGV imprimirá o último digito do EAN-13
        /// O último digito impresso do EAN13 é necessário em VDs não Plus para MGVs padrão EAn-13
        /// </summary>
        public bool ImprimeUltimoDigitoEan13
        {
            get { return imprimeUltimoDigitoEan13; }
            set { imprimeUltimoDigitoEan13 = value; }
        }

        /// <summary>
        /// Gera o Codigo de Barra da Balança utilizando o indicador de um digito inicial.
        /// </summary>
        public bool UtilizaIndicadorUso
        {
            get { return utilizaIndicadorUso; }
            set { utilizaIndicadorUso = value; }
        }


        /// <summary>
        /// Variável que retorna da Balança o nome do cliente
        /// </summary>
        public string NomeCliente
        {
            get { return nomeCliente; }
            set { nomeCliente = value; }
        }

        /// <summary>
        /// Identificador da forma de utilização do pedacinho do preço (Centavos).
        /// Por exemplo: R$ 987,65
        /// 
        /// False - Desconsidera os centavos imprimindo somente R$ 987,00
        /// True  - Considera os centavos imprimindo R$987,65 ou R$987,61
        /// </summary>
        public bool TrabalharCentavos
        {
            get { return trabalharCentavos; }
            set { trabalharCentavos = value; }
        }

        /// <summary>
        /// Verifica se imprimirá ou não o Digito Verificador
        /// Quando True imprimirá o Dígito Verificador
        /// 
        /// O Dígito Verificador é uma regra criada para atender
        /// Filiais que precisam exatamente de um código de 5 dígitos idêntico ao do Ean.
        /// 
        /// Codigos considerados inválidos para imprimir etiqueta. Impedindo a impressão RT BRA-4260
        /// 00001 23459 
        /// 9ABBCCDDDEF1
        /// 
        /// Para obter este código é necessário imprimir com o Dv ativo,
        /// Desativar e imprimir um pedaço do código.
        /// Desativar novamente e imprimir o último pedaço deste codigo. Obtendo assim um código de 5 dígitos exatamente igual 
        /// ao EAN.
        /// 
        /// Notas:
        /// Dependendo do modelo da impressora pode haver problemas pois se fazer esta impressão muito rapidamente pode ocorre erro de limite de buffer.
        /// A impressão também exige mano de obra maior visto que, o operador precisa fazer pelo menos 3 passes para obter o código desejado.
        /// </summary>
        public bool UtilizaDv
        {
            get { return utilizaDv; }
            set { utilizaDv = value; }
        }


        /// <summary>
        /// Este é um indicativo de qual DV foi impresso ultimamente pela balança. Isso é importante pois esta regra gera 2 possibilidades para 
        /// impressão de Dv;
        /// E precisamos saber qual o Dv atual para gerar a procura e quando a balança não encontrar o PLU no arquivo, tentar imprimir com o outro Dv.
        /// 
        /// True - Atual
        /// False - O outro.
        /// 
        /// </summary>
        public bool UtilizaDvAtual
        {
            get { return utilizaDvAtual; }
            set { utilizaDvAtual = value; }
        }


        /// <summary>
        /// Indicador que o processo de salvar as associações de realização de operações que envolvem etiquetas será feito através de
        /// chamada de serviço em web application. Usado na pesagem sem item e acréscimo pesado.
        /// <remarks>
        /// NÃO UTILIZADO!
        /// </remarks>
        /// </summary>
        public bool SalvarAssociacaoRealizacaManualmente
        {
            get { return salvarAssociacaoRealizacaManualmente; }
            set { salvarAssociacaoRealizacaManualmente = value; }
        }

        /// <summary>
        /// Caso true o sistema deve apresentar a tela de configuração do fornecedor para pesagem em lote.
        /// 
        /// OBS: Esta configuração só é permitida para Arquivos de Texto
        /// </summary>
        public bool UtilizaCadastroFornecedorLote
        {
            get { return utilizaCadastroFornecedorLote; }
            set { utilizaCadastroFornecedorLote = value; }
        }


        /// <summary>
        /// Data da última alteração realizada na configuração.
        /// </summary>
        public DateTime Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// Tipo de Impressão de Preços utilizada para gestão de promoções
        /// </summary>
        public EnumPrecoPromocional PrecoPromocional
        {
            get { return precoPromocional; }
            set { precoPromocional = value; }
        }

        /// <summary>
        /// Configuração a respeito de quais operadores pode acessar?
        /// </summary>
        public EnumNivelGerenciamentoOperadores NivelGerenciamentoOperadores
        {
            get { return nivelGerenciamentoOperadores; }
            set { nivelGerenciamentoOperadores = value; }
        }


        /// <summary>
        /// A balança deve aguardar o término da carga de itens para voltar a deixar o MGV disponível para impressão de PLUs?
        /// 
        /// -  true - Aguarda a execução da carga para disponibilizar para pesagem.
        /// -  false - Não aguarda a execução da carga para disponibilizar para pesagem.
        /// </summary>
        public bool EnviaCargaSimultanea
        {
            get { return enviaCargaSimultanea; }
            set { enviaCargaSimultanea = value; }
        }


        /// <summary>
        /// Desativa a pésquisa de itens de tal forma que todos os itens são considerados não localizados.
        /// 
        /// Isso força que o balconista acesse utilizando validade para continuar o comportamento de aviso de vencidos
        /// </summary>
        public bool DesativaITtem
        {
            // The property name is different from the field name. The property name is what
            // callers and serialized payloads see, so renaming it breaks them.
            get { return desativaItem; }
            set { desativaItem = value; }
        }

        /// <summary>
        /// Indica que após a geração da listagem de vencidos da balança o sistema deve agendar o envio de email para o administrador.
        /// 
        /// True - Envia email
        /// False - Não envia email
        /// </summary>
        public bool AvisaVencimentoPorEmail
        {
            get { return avisaVencimentoPorEmail; }
            set { avisaVencimentoPorEmail = value; }
        }


        /// <summary>
        /// Código do email que deve ser enviado por email.
        /// Notas:
        /// Lembrar de configurar os emails do administrador de balanças no cadastro de contato
        /// </summary>
        public int? CodigoEmailAvisoProdVencido
        {
            get { return codigoEmailAvisoProdVencido; }
            set { codigoEmailAvisoProdVencido = value; }
        }


        /// <summary>
        /// A tela de avisos refrentes ao vencimento da mercadoria deve esta habilitada?
        /// 
        /// True - Monitor de produtos vencidos habilitado
        /// False - Monitor de produtos vencidos não habilitado
        /// </summary>
        public bool EmiteAvisoVencimentoMonitor
        {
            get { return emiteAvisoVencimentoMonitor; }
            set { emiteAvisoVencimentoMonitor = value; }
        }


        /// <summary>
        /// Deve ser sonorizado o aviso de vencimento?
        /// 
        /// True - Sim
        /// False - Não
        /// </summary>
        public bool EmiteAvisoSonoroVencimento
        {
            get { return emiteAvisoSonoroVencimento; }
            set { emiteAvisoSonoroVencimento = value; }
        }


        /// <summary>
        /// Caso o aviso de vencimento seja sonorizado, então este parâmetro deve guardar o caminho completo do arquivo HTML
        /// relacionado ao som.
        /// 
        /// Relativo ao servidor.
        /// Remoção e extensión deve ser identificado no componente client-side.
        /// Exemplo:
        /// 
        /// ~/scr/html/somAviso
        /// </summary>
        public string ArquivoSomParaAvisoVencimento
        {
            get { return arquivoSomParaAvisoVencimento; }
            set { arquivoSomParaAvisoVencimento = value; }
        }


        /// <summary>
        /// Caso não tenha sido feita nenhuma pesagem e não tenha operador, qual o tempo para se atualizar o aviso de vencimento?
        /// </summary>
        public int TimeoutAvisoVencimento
        {
            get { return timeoutAvisoVencimento; }
            set { timeoutAvisoVencimento = value; }
        }

        /// <summary>
        /// A balança deve exibir itens vencidos mesmo que não localizados por validade?
        /// 
        /// True - Exibir
        /// False - Não exibir
        /// </summary>
        public bool ExibeItensVencidos
        {
            get { return exibeItensVencidos; }
            set { exibeItensVencidos = value; }
        }

        /// <summary>
        /// Qual deve ser o intervalo de tempo a partir da pesagem bem realizada para que seja exibida a mensagem de aviso para o operador?
        /// (Esta mensagem de aviso aparecerá somente para produtos que estão marcados como vencidos)
        /// 
        /// Regra configurada em milisegundos.
        /// 1s = 1000ms
        /// </summary>
        public int TimeoutExibeProdVencido
        {
            get { return timeoutExibeProdVencido; }
            set { timeoutExibeProdVencido = value; }
        }


        /// <summary>
        /// Caminho relativo ao server (no caso do Brasil). Identifica onde devem ser criados os arquivos exportados para central de integração
        /// de validade.
        /// 
        /// Representa a importação do Diret0rio/Integracao
        /// </summary>
        public string PastaIntegracaoValidade
        {
            get { return pastaIntegracaoValidade; }
            set { pastaIntegracaoValidade = value; }
        }


        /// <summary>
        /// Qual o tempo que deve acontecer entre uma exportação e outra?
        /// 
        /// Este parâmetro está armazenado em Horas.
        /// </summary>
        public int TempoEntreExportacoesValidades
        {
            get { return tempoEntreExportacoesValidades; }
            set { tempoEntreExportacoesValidades = value; }
        }


        /// <summary>
        /// Exportar todas as informações do vencidos para colocá-las no diretorio da Integração.
        /// Lembre-se:
        /// Primeiro a gente exporta para um diretorio temporário, depois que a geração do arquivo é finalizada
        /// Colocamos o arquivo no diretorio de integração
        /// </summary>
        public bool ExportarValidades
        {
            get { return exportarValidades; }
            set { exportarValidades = value; }
        }


        /// <summary>
        /// Configuração que identifica o comportamento referentes ao envio de emails ao Supervisor.
        /// 
        /// Caso true - Enviará emails para o supervisor parametrizado.
        /// </summary>
        public bool EnviaEmailProdVencidoParSupervisor
        {
            get { return enviaEmailProdVencidoParSupervisor; }
            set { enviaEmailProdVencidoParSupervisor = value; }
        }


        /// <summary>
        /// Caso Configuração CodigoEmailAvisoProdVencido esteja ativa deve configurar o código do email que
        /// será direcionado ao operador.
        /// </summary>
        public int? CodigoEmailAvisoProdVencidoSupervisor
        {
            get { return codigoEmailAvisoProdVencidoSupervisor; }
            set { codigoEmailAvisoProdVencidoSupervisor = value; }
        }


        /// <summary>
        /// A partir da presolução do Problema de data de aplicação de itens na tabela definitiva, estamos trabalhando com receipt.
        /// 
        /// Para a temporaria o processar validade faz as modificações na tabela de MGVProdutoAplicacao antes mesmo dos itens irem para tabela definitiva na coluna AplicarEm
        /// Esta regra só vale para o NovPlus o intuito é colocar os itens na temporaria sem a mesma aplicar antes das tabelas definidas pelo cliente em AplicarEm
        /// Esta configuração irá configurar quanto de intervalo em minutos a temporária deve ter somente para receber dos Deltas ou processamento via catálogo.
        /// 
        /// Caso este número seja zero a execução ocorrerá imediatamente e exportará para tabelas já informadas para que o pesagens sejam realizadas quando necessárias.
        /// </summary>
        public int IntevaloEmMinutosParaAplicarValidade
        {
            // The property name is different from the field name. The property name is what
            // callers and serialized payloads see, so renaming it breaks them.
            get { return intervaloEmMinutosParaAplicarValidade; }
            set { intervaloEmMinutosParaAplicarValidade = value; }
        }


        /// <summary>
        /// Identifica o tipo do parâmetro code128 para utilização nos outros campos
        /// </summary>
        public EnumTipoCode128 TipoCode128
        {
            get { return tipoCode128; }
            set { tipoCode128 = value; }
        }


        /// <summary>
        /// Indicador para as impressoras Datamax que prevê o uso de fundo reverso no campo do digito de destaque.
        /// 
        /// Caso true - o campo do dígito de destaque não será impresso como usual, mas será feito em fundo reverso.
        /// </summary>
        public bool UtilizaFundoReverso
        {
            get { return utilizaFundoReverso; }
            set { utilizaFundoReverso = value; }
        }

        /// <summary>
        /// Indicador do único dígito que estará em fundo reverso (quando o indicador UtilizaFundoReverso
        /// estiver ligado).
        /// </summary>
        public int DigitoDestaqueCodeBar
        {
            get { return digitoDestaqueCodeBar; }
            set { digitoDestaqueCodeBar = value; }
        }


        /// <summary>
        /// Caso true - o prefix de 13 dígitos será impresso na Code128
        /// 
        /// Este parametro é um pouco diferente dos outros pois na versão quando no modo de frente de loja o tratamento do itens não fazia distinção
        /// sendo assim esta parametrização de 13digitos representa que a formatação da Code128 irá adicionar o identificador de balança como parte do
        /// código visto que o item não é rastreável automatico. É necessário colocar o número do operador.
        /// </summary>
        public bool Imprime13DigitosCode128
        {
            get { return imprime13DigitosCode128; }
            set { imprime13DigitosCode128 = value; }
        }

        /// <summary>
        /// Indica qual o tipo de GS1 para processar no código de barras
        /// 
        /// </summary>
        public EnumTipoGS1 TipoGS1
        {
            get { return tipoGS1; }
            set { tipoGS1 = value; }
        }

        /// <summary>
        /// Indica qual o tipo de arredondamento para preço total
        /// 
        /// </summary>
        public EnumArredondamentoPrecoTotal RegraArredondamentoPrecoTotal
        {
            get { return regraArredondamentoPrecoTotal; }
            set { regraArredondamentoPrecoTotal = value; }
        }


        /// <summary>
        /// Indica se deve ser ignorado o envio de itens embalados ao Ponto de venda
        /// 
        /// </summary>
        public bool IgnoraEnvioEmbaladosAoPDV
        {
            get { return ignoraEnvioEmbaladosAoPDV; }
            set { ignoraEnvioEmbaladosAoPDV = value; }
        }

        /// <summary>
        /// Indica se deve ser calculado o digito verificador do Ean13 na importação do arquivo 
        /// 
        /// True - Sim
        /// False - Não
        /// </summary>
        public bool CalculaDvNaImportacao
        {
            get { return calculaDvNaImportacao; }
            set { calculaDvNaImportacao = value; }
        }


        /// <summary>
        /// Indica a diferença de horas do servidor global para servidor MGV
        /// 
        /// </summary>
        public int DiferencadeHoraParaServidorGlobal
        {
            // The property name is different from the field name. The property name is what
            // callers and serialized payloads see, so renaming it breaks them.
            get { return diferencaDeHoraParaServidorGlobal; }
            set { diferencaDeHoraParaServidorGlobal = value; }
        }

        /// <summary>
        /// Unidade de Massa utilizada pelo sistema
        /// </summary>
        public string UnidadeMassa
        {
            get { return unidadeMassa; }
            set { unidadeMassa = value; }
        }

        /// <summary>
        /// Unidade Monetária utilizada pelo sistema
        /// </summary>
        public string UnidadeMonetaria
        {
            get { return unidadeMonetaria; }
            set { unidadeMonetaria = value; }
        }

        /// <summary>
        /// Conjunto de caracteres a ser utilizado
        /// </summary>
        public int EncodingCodePage
        {
            get { return encodingCodePage; }
            set { encodingCodePage = value; }
        }

        /// <summary>
        /// Conjunto de caracteres a ser utilizado
        /// </summary>
        public EnumTipoEncoding TipoEncoding
        {
            get { return tipoEncoding; }
            set { tipoEncoding = value; }
        }


        /// <summary>
        /// Lista das configurações para o cadastro manual de arquivo texto
        /// A chave Inteiro referencia ao enumerador EnumTipoDado
        /// O valor boleano identifica se deve exibir a informação
        /// </summary>
        public Dictionary<EnumTipoDado, bool> ListaCadArquivoTexto
        {
            get { return listaCadArquivoTexto; }
            set { listaCadArquivoTexto = value; }
        }

        /// <summary>
        /// Identifica se no cadastro de arquivos deve ser importado por nomeVariavel ou fornecedor
        /// </summary>
        public bool ImportaArquivosNomeVariavel
        {
            get { return importaArquivosNomeVariavel; }
            set { importaArquivosNomeVariavel = value; }
        }


        /// <summary>
        /// Indica a configuração de padrão de arquivo item
        /// </summary>
        public EnumTipoArquivoItem PadraoItem
        {
            get { return padraoItem; }
            set { padraoItem = value; }
        }

        /// <summary>
        /// Indica a configuração de padrão de arquivo fornecedor
        /// </summary>
        public EnumTipoArquivoFornecedor PadraoFornecedor
        {
            get { return padraoFornecedor; }
            set { padraoFornecedor = value; }
        }

        /// <summary>
        /// Indica o tipo de controle dos arquivos de sinalização remota
        /// 
        /// Remover arquivos com antiguidade maior que três dias (Caso true)
        /// Manter todos os arquivos da pasta (Caso false)
        ///</summary>
        public bool CargaRemotaArqSinalizacao
        {
            get { return cargaRemotaArqSinalizacao; }
            set { cargaRemotaArqSinalizacao = value; }
        }

        /// <summary>
        /// Indica se a carga remota deverá considerar os arquivos da pasta de sinalização
        /// para identificar achar demanda para fazer a importação
        /// 
        /// Caso true - o comportamente será de considerar a pasta como forma de identificação 
        /// da necessidade de nova carga
        ///</summary>
        public bool CargaRemotaComportamentoArqSinalizacao
        {
            get { return cargaRemotaComportamentoArqSinalizacao; }
            set { cargaRemotaComportamentoArqSinalizacao = value; }
        }


        /// <summary>
        /// Identificador útil para manutenção de arquivo.
        /// Com os parâmetros do dicionario, o sistema identificará os 
        /// arquivos processados antigos que deverão ser removidos.
        /// 
        /// Dicionário com Chave do tipo de dado que será processado
        /// e valor com a opção da remoção (Nunca, Todo dia, Dias alterados)
        /// 
        /// IMPORTANTE: Os arquivos serão movidos para a pasta Backup
        ///</summary>
        public Dictionary<EnumTipoDado, EnumManutencaoArquivo> ListaManutencaoArquivo
        {
            get { return listaManutencaoArquivo; }
            set { listaManutencaoArquivo = value; }
        }


        /// <summary>
        /// Lista das opções habilitadas para o cadastro manual
        /// </summary>
        public Dictionary<EnumTipoDado, bool> ListaCadManual
        {
            get { return listaCadManual; }
            set { listaCadManual = value; }
        }

        /// <summary>
        /// Indica se deve ser inibida a localização dos arquivos
        ///
        /// Caso true - e em outra máquina esteja configurado gerenciamento dos arquivos.
        /// </summary>
        public bool InibirLocalizacaoArquivos
        {
            get { return inibirLocalizacaoArquivos; }
            set { inibirLocalizacaoArquivos = value; }
        }

        /// <summary>
        /// Indica se devem ser processados os itens duplicados por olá sendo associado aos diferentes fornecedores
        ///
        /// Notas:
        /// Caso True - os itens repetidos por diferentes arquivos de fornecedor de cada tipo registram ids de 
        /// diferentes fornecedores provocando duplicação
        /// </summary>
        public bool PermiteItensDuplicados
        {
            get { return permiteItensDuplicados; }
            set { permiteItensDuplicados = value; }
        }

        /// <summary>
        /// Armazena o intervalo de tempo par identificar a quantidade de minutos que devemos que considerar no espaço
        /// de espera para a listagem dos arquivos.
        ///
        /// Notas:
        /// Se esta informação está armazenada em 0 não haverá comportamento de carga automática
        /// </summary>
        public int TempoVerificaCargaAutomatica
        {
            get { return tempoVerificaCargaAutomatica; }
            set { tempoVerificaCargaAutomatica = value; }
        }

        /// <summary>
        /// Indica o número de vezes que o MGV irá tentar enviar a mensagem STX devido ao
        /// Erros apresentados no super PC não descritos em orientações ao cliente(Código não pertece ao SuperPC).
        ///
        /// Notas:
        /// Configuração que permite tentativas de 0 a 9, pois outra coluna da parametrização, na tabela de 
        /// rede, indica que caso o número de tentativas seja 0 deverá ser atribuído 9.
        /// </summary>
        public int NumTentativasSuperPc
        {
            get { return numTentativasSuperPc; }
            set { numTentativasSuperPc = value; }
        }

        /// <summary>
        /// Indica se a carga remota está inibida.
        /// Quando o VD não misturado pode ter suas cargas automáticas inibidas por um intervalo de 3 minutos
        ///
        /// Origem BRA-5182
        /// 
        /// true - Inibido.
        /// </summary>
        public bool CargaRemotaInibida
        {
            get { return cargaRemotaInibida; }
            set { cargaRemotaInibida = value; }
        }

        /// <summary>
        /// Indica se a VD receberá dados por carga remota, ou seja, será inicializada a thread que importa
        /// arquivos vindos do MIT
        /// Caso false - não poderemos identificar na estação que estamos fazendo carga remota, e na hora
        /// de pesagem não funcionará a possibilidade de receber a carga remota (estando na balança).
        /// </summary>
        public bool CargaRemotaReceberDados
        {
            get { return cargaRemotaReceberDados; }
            set { cargaRemotaReceberDados = value; }
        }

        /// <summary>
        /// indica qual é o tipo de carga remota implementada na balança.
        /// O MGV não suporta, mas independentemente o campo é enviado na carga pelo server para indicar o protocolo da balança.
        /// </summary>
        public EnumTipoCargaRemota CargaRemotaBalanca
        {
            get { return cargaRemotaBalanca; }
            set { cargaRemotaBalanca = value; }
        }

        /// <summary>
        /// indica estado que a tela em desenvolvimento está. Serve para saber qual tela
        /// o usuario estava pular de um a outro a fim de salvar o progresso.
        /// </summary>
        public int Estado
        {
            get { return estado; }
            set { estado = value; }
        }


        /// <summary>
        /// Configuração de pasta de busca de arquivos.
        ///
        /// Nova funcionalidade da versão v5.2.
        /// 
        /// OBS: Caso pasta vazia, resgata-se o valor do 
        /// arquivo de Ini.
        /// </summary>
        public string PastaImportacaoArquivos
        {
            get { return pastaImportacaoArquivos; }
            set { pastaImportacaoArquivos = value; }
        }

        /// <summary>
        /// Configuração da pasta de importação dos arquivos de imagens
        ///
        /// Nova funcionalidade da versão v6.0.
        /// </summary>
        public string PastaImportacaoImagens
        {
            get { return pastaImportacaoImagens; }
            set { pastaImportacaoImagens = value; }
        }

        /// <summary>
        /// Configuração da pasta de importação dos arquivos de sons
        ///
        /// Nova funcionalidade da versão v6.0.
        /// </summary>
        public string PastaImportacaoSons
        {
            get { return pastaImportacaoSons; }
            set { pastaImportacaoSons = value; }
        }

        /// <summary>
        /// Configuração de uso da logo
        ///
        /// Nova funcionalidade da versão v6.0.
        /// 
        /// Caso true - o componente do cabeçalho e relatórios poderá utilizar os parâmetros 
        /// de caminho e de thumbnail do logotipo.
        /// </summary>
        public bool UtilizaLogo
        {
            get { return utilizaLogo; }
            set { utilizaLogo = value; }
        }

        /// <summary>
        /// Configuração que identifica o caminho da imagem de logotipo
        ///
        /// Nova funcionalidade da versão v6.0.
        /// 
        /// Caso preenchimento seja somente da logo - caminho é relativo ao server
        /// Exemplo: ~/imgagens/logo.jpeg
        /// 
        /// Caso preenchimento seja Url será resolvida no client server (browser)
        /// </summary>
        public string CaminhoLogotipo
        {
            get { return caminhoLogotipo; }
            set { caminhoLogotipo = value; }
        }

        /// <summary>
        /// Configuração que identifica a imagem de logotipo
        ///
        /// Nova funcionalidade da versão v6.0.
        /// 
        /// Propriedade atribuída através da tabela de thumbnail pois é identificado
        /// Um caminho para a imagem e uma NAI (você decide se usa o thumbnail 48x48 , 32x32 etc...) 
        /// 
        /// Caso ela esteja preenchida o backend já consultará o arquivo correspondente
        /// </summary>
        public byte[] Logotipo
        {
            get { return logotipo; }
            set { logotipo = value; }
        }

        /// <summary>
        /// Configuração de uso do plano de fundo
        ///
        /// Nova funcionalidade da versão v6.0.
        ///
        /// Caso true - o componente da pesagem poderá utilizar os parâmetros 
        /// de caminho e de thumbnail do plano de fundo.
        /// </summary>
        public bool UtilizaPlanoFundo
        {
            get { return utilizaPlanoFundo; }
            set { utilizaPlanoFundo = value; }
        }

        /// <summary>
        /// Configuração que identifica o modo desejado nas funcionalidade de pesagem
        /// quando configurado o plano de fundo.
        ///
        /// Nova funcionalidade da versão v6.0.
        ///
        /// </summary>
        public EnumApresentacaoPlanoFundo ApresentacaoPlanoFundo
        {
            get { return apresentacaoPlanoFundo; }
            set { apresentacaoPlanoFundo = value; }
        }
        /// <summary>
        /// Configuração que identifica o caminho da imagem de plano de fundo
        ///
        /// Nova funcionalidade da versão v6.0.
        /// 
        /// Caso preenchimento seja somente da imagem - caminho é relativo ao server
        /// Exemplo: ~/imgagens/fundo.jpeg
        /// 
        /// Caso preenchimento seja Url será resolvida no client server (browser)
        /// </summary>
        public string CaminhoPlanoFundo
        {
            get { return caminhoPlanoFundo; }
            set { caminhoPlanoFundo = value; }
        }

        /// <summary>
        /// Configuração que identifica a imagem de plano de fundo
        ///
        /// Nova funcionalidade da versão v6.0.
        /// 
        /// Propriedade atribuída através da tabela de thumbnail pois é identificado
        /// Um caminho para a imagem e uma NAI (você decide se usa o thumbnail 48x48 , 32x32 etc...) 
        /// 
        /// Caso ela esteja preenchida o backend já consultará o arquivo correspondente
        /// </summary>
        public byte[] PlanoFundo
        {
            get { return planoFundo; }
            set { planoFundo = value; }
        }


        /// <summary>
        /// Lista com os horarios de carga remota
        /// </summary>
        public List<HorariosCargaRemotaTO> ListaHorariosCargaRemota
        {
            get { return listaHorariosCargaRemota; }
            set { listaHorariosCargaRemota = value; }
        }

        /// <summary>
        /// Lista com as opções de carga automática e Manual
        /// </summary>
        public Dictionary<EnumTipoDado, EnumOpcoesComunicacao> ListaCargaAutomaticaManual
        {
            get { return listaCargaAutomaticaManual; }
            set { listaCargaAutomaticaManual = value; }
        }


        /// <summary>
        /// qual o método de comunicação deve ser empregado com o MIT-Manager (III ou JCL - Standard ou PML).
        /// </summary>
        public EnumTipoCargaAutomatica TipoTxCargaAutomatica
        {
            get { return tipoTxCargaAutomatica; }
            set { tipoTxCargaAutomatica = value; }
        }


        /// <summary>
        /// Lista das opções de aceitação de arquivos que contenham itens de um tipo e descrições, respectivamente, com os tamanhos 
        /// contrários ao previsto pelo Dicionário de Dados da Comunicação.
        /// </summary>
        public List<OpcoesIgnorarArqTextoTO> ListaOpcoesIgnorarArqTexto
        {
            get { return listaOpcoesIgnorarArqTexto; }
            set { listaOpcoesIgnorarArqTexto = value; }
        }

        /// <summary>
        /// Pasta configurada pelo cliente para comunicação como o MITManager
        /// </summary>
        public string PastaComunicacaoComMitManager
        {
            get { return pastaComunicacaoComMitManager; }
            set { pastaComunicacaoComMitManager = value; }
        }


        /// <summary>
        ///  informa o tipo de tabela nutricional que esta estação tenta imprimir
        /// </summary>
        public EnumPadraoInfoNutricional PadraoInfoNutricional
        {
            get { return padraoInfoNutricional; }
            set { padraoInfoNutricional = value; }
        }


        /// <summary>
        /// String que descreverá a ordem de impressão dos campos da etiqueta
        /// Notas:
        /// Identificador deve conter a quantidade de campos total da etiqueta
        /// </summary>
        public string OrdemCamposEtiqueta
        {
            get { return ordemCamposEtiqueta; }
            set { ordemCamposEtiqueta = value; }
        }

        /// <summary>
        /// Configuração da área de Legenda da etiqueta.
        /// O que a balança deverá imprimir caso o arquivo venha sem informação de Ingredientes?
        /// </summary>
        public EnumSelecaoEtiqueta OpcaoSelecaoEtiqueta
        {
            get { return opcaoSelecaoEtiqueta; }
            set { opcaoSelecaoEtiqueta = value; }
        }

        /// <summary>
        /// Linha 1 da legenda da etiqueta
        /// </summary>
        public string LegendaEtq1
        {
            get { return legendaEtq1; }
            set { legendaEtq1 = value; }
        }
        /// <summary>
        /// Linha 2 da legenda da etiqueta
        /// </summary>
        public string LegendaEtq2
        {
            get { return legendaEtq2; }
            set { legendaEtq2 = value; }
        }

        /// <summary>
        /// Linha 3 da legenda da etiqueta
        /// </summary>
        public string LegendaEtq3
        {
            get { return legendaEtq3; }
            set { legendaEtq3 = value; }
        }

        /// <summary>
        /// Indica se o operador realiza leituras de etiquetas impressas pela própria balança afim de realizar reeimpressões
        /// </summary>
        public bool HabilitaReimpressaoEtiquetaViaLeitorCodigoBarras
        {
            get { return habilitaReimpressaoEtiquetaViaLeitorCodigoBarras; }
            set { habilitaReimpressaoEtiquetaViaLeitorCodigoBarras = value; }
        }



        /// <summary>
        /// Informa se deve ser sonorizado o pedido de impressão e preço e informando que imprimirá o preço solicitado ou não caso
        /// seja flexivel o preço total da etiqueta
        /// </summary>
        public bool PrecoSolicitado
        {
            get { return precoSolicitado; }
            set { precoSolicitado = value; }
        }


        /// <summary>
        /// Área da etiqueta para sinalização da legenda do preço - linha 1
        /// </summary>
        public string LegendaPreco1
        {
            get { return legendaPreco1; }
            set { legendaPreco1 = value; }
        }
        /// <summary>
        /// Área da etiqueta para sinalização da legenda do preço - linha 2
        /// </summary>
        public string LegendaPreco2
        {
            get { return legendaPreco2; }
            set { legendaPreco2 = value; }
        }
        /// <summary>
        /// Área da etiqueta para sinalização da legenda do preço - linha 3
        /// </summary>
        public string LegendaPreco3
        {
            get { return legendaPreco3; }
            set { legendaPreco3 = value; }
        }

        /// <summary>
        /// Dicionário de equivalências a ser exportado na carga remota da balança
        /// 
        /// Chave: Campo solicitado pela etiqueta
        /// Valor: Campo do Preco do Fresco
        /// Pesagem.ItemEtiquetaBalanca -> PrecoDoFresco.Descricao
        /// Pesagem.PrecoCalculado -> PrecoDoFresco.PrecoDaEtiqueta
        /// 
        /// 
        /// Caso campo nulo e valor contendo informação será acrescentado como nome_variavel.
        /// </summary>
        public Dictionary<string, string> VariaveisEtiquetaParaCarga
        {
            get { return variaveisEtiquetaParaCarga; }
            set { variaveisEtiquetaParaCarga = value; }
        }


        /// <summary>
        /// indica o tipo de código QR que deve ser impresso pela VRS imprimindo as informações do item ou parte das informações do item
        /// </summary>
        public EnumMGVTiposQRCode TipoQRCode
        {
            get { return tipoQRCode; }
            set { tipoQRCode = value; }
        }

        /// <summary>
        /// indica qual o espaçamento da legenda dos tipos de código QR que deve ser impresso quando somente ele estiver ativo
        /// toda estação pode possuir somente um QR code que é ou do ticket ou das etiquetas
        /// </summary>
        public EnumMGVConfiguracaoLegenda EspacamentoLegenda
        {
            get { return espacamentoLegenda; }
            set { espacamentoLegenda = value; }
        }

        /// <summary>
        /// indica o tamanho da legenda do código QR que deve ser impresso quando somente ele estiver ativo
        /// toda estação pode possuir somente um QR code que é ou do ticket ou das etiquetas
        /// </summary>
        public EnumMGVConfiguracaoLegenda TamanhoLegenda
        {
            get { return tamanhoLegenda; }
            set { tamanhoLegenda = value; }
        }


        /// <summary>
        /// indica os campos utilizados no código QR representando o QR CODE da estação
        /// </summary>
        public string CamposQRCode
        {
            get { return camposQRCode; }
            set { camposQRCode = value; }
        }


        /// <summary>
        /// indica a descrição que deve ser impressa nas legenda dos tipos de código QR que deve ser impresso
        /// quando somente ele estiver ativo.
        /// toda estação pode possuir somente um QR code que é ou do ticket ou das etiquetas
        /// </summary>
        public string CamposQRCodeLegenda
        {
            get { return camposQRCodeLegenda; }
            set { camposQRCodeLegenda = value; }
        }

        /// <summary>
        /// caso esteja ativa a flag o sistema deve imprimir a legenda do QR code
        /// somente via esse parametro pois não existe campo de preenchimento desse tipo
        /// </summary>
        public bool ImprimeLegendaQRCode
        {
            get { return imprimeLegendaQRCode; }
            set { imprimeLegendaQRCode = value; }
        }

        /// <summary>
        /// caso esteja ativa a flag o sistema deve imprimir a identificação do application identifier da gs1
        /// antes e depois do campo de QRCode, sendo sempre 1 antes da legenda do código QR e depois do dado do código QR
        /// </summary>
        public bool ImprimeIdentificacaoAIQRCode
        {
            get { return imprimeIdentificacaoAIQRCode; }
            set { imprimeIdentificacaoAIQRCode = value; }
        }

        /// <summary>
        /// indica se o código QR deve ser montado no formato digital link
        /// </summary>
        public bool MontaDigitalLinkQRCode
        {
            get { return montaDigitalLinkQRCode; }
            set { montaDigitalLinkQRCode = value; }
        }

        /// <summary>
        /// identifica o url digital link que deve ser utilizado no momento do tratamento do QR code
        /// </summary>
        public string UrlDigitalLink
        {
            get { return urlDigitalLink; }
            set { urlDigitalLink = value; }
        }


        /// <summary>
        /// indica se esta estação esta configurada para permitir imprimir em etiquetas grandes
        /// </summary>
        public bool PermiteImprimirEmEtiquetaGrande
        {
            get { return permiteImprimirEmEtiquetaGrande; }
            set { permiteImprimirEmEtiquetaGrande = value; }
        }


        /// <summary>
        /// Define a descrição da embalagem do glaciado
        /// </summary>
        public string GlaciadosDescricaoEmbalagem
        {
            get { return glaciadosDescricaoEmbalagem; }
            set { glaciadosDescricaoEmbalagem = value; }
        }

        /// <summary>
        /// Define a descrição do Teor de Água do glaciado
        /// </summary>
        public string GlaciadosDescricaoTeorAgua
        {
            get { return glaciadosDescricaoTeorAgua; }
            set { glaciadosDescricaoTeorAgua = value; }
        }

        /// <summary>
        /// Indica se o operador realiza leituras de etiquetas impressas pela própria balança afim de realizar reeimpressões ou se consulta item por código do item.
        /// </summary>
        public bool UtilizaLeitorCodigoBarrasParaOperador
        {
            get { return utilizaLeitorCodigoBarrasParaOperador; }
            set { utilizaLeitorCodigoBarrasParaOperador = value; }
        }


        /// <summary>
        /// Identifica os campos utilizados no code128 para impressão do código de barras
        /// </summary>
        public string CamposCode128
        {
            get { return camposCode128; }
            set { camposCode128 = value; }
        }

        /// <summary>
        /// Campo para identificar o valor personalizado de um digito na Code128 (Este campo é mais acertado pois este tipo de regra é muito específica por unidade do MGV e por clientes)
        /// </summary>
        public int ValorDigito128Personalizavel
        {
            get { return valorDigito128Personalizavel; }
            set { valorDigito128Personalizavel = value; }
        }


        /// <summary>
        /// Identifica se a balança utilizará o padrão NOVPlus que ganha 1 campo de 20/22 digitos na QrCode para impressão de código de código de barras, PLU, NomeItem e Informacoes do ean e da Code128
        /// </summary>
        public bool UtilizaPadraoNovPlus
        {
            get { return utilizaPadraoNovPlus; }
            set { utilizaPadraoNovPlus = value; }
        }


        /// <summary>
        /// Indica se o cálculo com relação ao alto em do informe nutricional será ativado
        /// </summary>
        public bool CalculoAutomaticoDeAltoEm
        {
            get { return calculoAutomaticoDeAltoEm; }
            set { calculoAutomaticoDeAltoEm = value; }
        }


        /// <summary>
        /// Indica o valor de referencia a configuração do cadastro que deve ser comparado com os dados do informe nutricional para definir se o
        /// alerta para alto em Açucar
        /// </summary>
        public double ValorReferenciaCalculoAltoEmAcucar
        {
            get { return valorReferenciaCalculoAltoEmAcucar; }
            set { valorReferenciaCalculoAltoEmAcucar = value; }
        }


        /// <summary>
        /// Indica o valor de referencia a configuração do cadastro que deve ser comparado com os dados do informe nutricional para definir se o
        /// alerta para alto em Gordura saturada
        /// </summary>
        public double ValorReferenciaCalculoAltoEmGorduraSaturada
        {
            get { return valorReferenciaCalculoAltoEmGorduraSaturada; }
            set { valorReferenciaCalculoAltoEmGorduraSaturada = value; }
        }


        /// <summary>
        /// Indica o valor de referencia a configuração do cadastro que deve ser comparado com os dados do informe nutricional para definir se o
        /// alerta para alto em Sodio
        /// </summary>
        public double ValorReferenciaCalculoAltoEmSodio
        {
            get { return valorReferenciaCalculoAltoEmSodio; }
            set { valorReferenciaCalculoAltoEmSodio = value; }
        }


        /// <summary>
        /// Ordem dos campos de impressao dos campos impressos com familinação na área da escrita variável
        /// Notas:
        /// Última configuração de ordenação de campo para etiqueta quando a mesma tiver seu preenchimento atrelado a impressão de etiqueta
        /// </summary>
        [Obsolete("Essa propriedade foi descontinuada e não deve mais ser utilizada")]
        [SwaggerIgnore]
        public string OrdemFlexibilizacaoTotal
        {
            // Obsolete makes every use compile with a warning, and SwaggerIgnore leaves this
            // property out of the published API schema. The value is still stored and returned.
            get { return ordemFlexibilizacaoTotal; }
            set { ordemFlexibilizacaoTotal = value; }
        }

        /// <summary>
        /// Indica se a VD utilizará espaço entre o apresentacao da quantidade e o code da unidade no texto definido
        /// </summary>
        public bool UtilizaEspacoEntrePesoEUnidade
        {
            get { return utilizaEspacoEntrePesoEUnidade; }
            set { utilizaEspacoEntrePesoEUnidade = value; }
        }


        /// <summary>
        /// Chave para criptograafia de controle (BUILD V3.068)
        /// - Responsável por obter a chave para a criptografia de controle feita na parametrização da rede.
        /// </summary>
        public string ChaveCriptoControle
        {
            get { return chaveCriptoControle; }
            set { chaveCriptoControle = value; }
        }

        /// <summary>
        /// Identificador do MGV
        /// </summary>
        public string IdentificadorMGV
        {
            get { return identificadorMGV; }
            set { identificadorMGV = value; }
        }


        /// <summary>
        /// Indica se deverá ou não enviar mensagem a cada pesagem realizada pela VD. Utilizado pela
        /// Balanca FlashMGV, onde cada pesagem realizada no MGV acarreta num envio do DNZE
        /// para o Firebase, e o tratamento desse envio na balança, é obter o código de barras e procurar
        /// pelo mesmo na base de dados.
        /// O valor padrão é FALSE - inativo, caso seja ativado (True) o sistema deve enviar a mensagem
        /// a cada pesagem realizada.
        /// </summary>
        public bool AtivaEnvioMensagensPesagemRealizada
        {
            get { return ativaEnvioMensagensPesagemRealizada; }
            set { ativaEnvioMensagensPesagemRealizada = value; }
        }


        /// <summary>
        /// Indica se deverá ou não enviar mensagens sequenciais de Code128.
        /// O valor padrão é FALSE - inativo.
        /// </summary>
        public bool AtivaEnvioMensagensSequencial128
        {
            get { return ativaEnvioMensagensSequencial128; }
            set { ativaEnvioMensagensSequencial128 = value; }
        }

        #endregion
    }
}
