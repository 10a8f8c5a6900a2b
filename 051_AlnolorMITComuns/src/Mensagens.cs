/*
 * Holds the program's fixed user-facing texts in Portuguese: error and confirmation messages,
 * dialog captions, progress and status lines, form titles and labels, grouped into regions by
 * area. Every member is a public const string, so each value is a compile-time constant copied
 * into any assembly that reads it, and a changed value reaches a consumer only after that consumer
 * is recompiled. Some texts carry composite-format placeholders such as {0}, {1}, {2} or {0:0000},
 * to be filled by String.Format or a similar call that must supply an argument for every index the
 * text uses, otherwise a FormatException is thrown. There is no state, no method and no required
 * call order.
 */
namespace Alnolor.MIT.Comuns
{
	/// <summary>
	/// The class is neither static nor sealed, but every member is a constant, and constants are
	/// implicitly static, so they are read as Mensagens.Name; creating an instance or a subclass
	/// adds nothing to them.
	/// </summary>
	public class Mensagens
	{
    #region comuns
    /// <summary>
    /// The startup texts are plain literals with no braces, so they can be shown as they are, and
    /// passing them through String.Format returns them unchanged.
    /// </summary>
    public const string InicioAplicacao = "Iniciando a aplicação...";
    public const string AplicacaoSeraEncerrada = "Atenção!!! A aplicação será encerrada!!!";
    public const string AplicacaoSeraIniciada = "A aplicação será inicializada...";
    #endregion comuns

    #region serviços
    /// <summary>
    /// Each service in this region has a starting text here, a start-failure text below and a
    /// separate state-check failure text, three per service, so a new service needs all three to
    /// match the pattern.
    /// </summary>
    public const string IniciandoServicoMit = "Iniciando serviço do MIT 7...";
    public const string IniciandoServicoWCF = "Iniciando serviço do WCF MIT Player W...";
    public const string IniciandoServicoWebHoster = "Iniciando serviço do Web Hoster MIT Player W...";

    public const string ErroIniciarServicoMit = "Não foi possível iniciar serviço do MIT 7!!!";
    public const string ErroIniciarServicoWCF = "Não foi possível iniciar serviço do WCF MIT Player W!!!";
    public const string ErroIniciarServicoWebHoster = "Não foi possível iniciar serviço do Web Hoster MIT Player W!!!";
    /// <summary>
    /// ErroAcessoBanco reports a database failure with no slot for details; ErroConfigBDIncorreta
    /// further down covers a similar case but is phrased as a yes/no question about reconfiguring
    /// access.
    /// </summary>
    public const string ErroAcessoBanco = "Não foi possível acessar o banco de dados!!!";
    public const string ErroDetectarEstadoMitServiceMit = "Problemas ao verificar o serviço do MIT 7!!!";
    public const string ErroDetectarEstadoMitServiceWCF = "Problemas ao verificar o serviço do WCF MIT Player W.!!!";
    public const string ErroDetectarEstadoMitServiceWebHoster = "Problemas ao verificar o serviço do Web Hoster MIT Player W!!!";
    
    #endregion serviços

    public const string CodigoInvalido = "Código inválido!!!";
		/// <summary>
		/// CaptionErro holds the same text as MENSAGEM_ERRO in the recuperar_senha region, but they
		/// are separate constants, so editing one leaves the other unchanged.
		/// </summary>
		public const string CaptionErro = "Erro";
		public const string CaptionAtencao = "Atenção!!!";
		/// <summary>
		/// The text is a yes/no question warning that departments, scales and items will be deleted
		/// when the integration type changes, so answering yes means accepting that deletion.
		/// </summary>
		public const string ApagaTodosDeptos = "Ao trocar o tipo de integração, as informações sobre os departamentos, balanças e itens serão excluídas. Deseja continuar?";
		public const string CodigoEmBranco = "Código em branco!!!";
    public const string CodigoJaCadastrado = "Código já cadastrado.";

    public const string CaracteresInvalidos = "Caracteres inválidos!!!";
		/// <summary>
		/// Despite the name Cancelar, the text asks whether to ignore, so an affirmative answer
		/// means ignoring rather than cancelling.
		/// </summary>
		public const string Cancelar = "Deseja ignorar?";
		public const string CodigoNaoEncontrado = "Código não encontrado!!!";
		public const string ErroNoCadastro = "Aconteceu um erro no cadastro!!! Verifique os campos e volte a salvar!!!";
		public const string ErroExclusao = "Não foi possível realizar a exclusão do registro!!! Verifique se não existe nenhuma dependência com este registro na base de dados!!!";
		public const string InstanciaAberta = "O MIT 7 já está em execução!!!";
		public const string ImagemObrigatoria = "Defina uma imagem antes de salvar!!!";
    public const string IPObrigatorio = "Defina um endereço IP ou nome de computador válido antes de salvar!!!";
    public const string IPValido = "Defina um endereço IP válido antes de salvar!!!";
		/// <summary>
		/// ResetarFila is the confirmation asked before all tickets are removed from the queue, and
		/// FilaPreferencialZerada is the success text for the same operation.
		/// </summary>
		public const string ResetarFila = "Todas as senhas serão apagadas da fila. Deseja mesmo continuar?";
    public const string FilaPreferencialZerada = "Fila zerada com sucesso!";
    public const string SenhaIncompativel = "A senhas estão incompatíveis.";
    public const string ErroProsseguir = "Não foi possível prosseguir, favor tente novamente";
    public const string IPJaCadastrado = "Este endereço IP já está sendo utilizado por outro MIT-Player.";
    /// <summary>
    /// The apostrophes in the text need no escaping inside a C# double-quoted string.
    /// </summary>
    public const string LimiteCadastroMIT = "Limite de MIT's já alcançado. Não é possível cadastrar mais MIT's!!!";
    public const string ValorInvalido = "O campo deve ser preenchido com um valor válido!!!";
    public const string PrecoInvalido = "Preço inválido!!!";
    public const string ErroNoPreenchimento = "Favor preencher o campo em foco antes de salvar!!!";
    public const string MidiaObrigatoria = "Defina uma mídia antes de salvar!!!";
    public const string VerificandoLojas = "Verificando lojas cadastradas...";
    public const string NaoExistemLojas = "Não foi detectada nenhuma loja cadastrada!!!";
    public const string ErroSalvarLojas = "Não foi possível salvar as lojas configuradas!!! Verifique possíveis erros e tente salvar novamente!!!";
    /// <summary>
    /// AtualizaLoja, AtualizaBancoLoja, ErroNaAtualizacaoDaLoja and SucessoNaAtualizacaoDaLoja each
    /// take the store in slot {0}; formatting AtualizaLoja with 12 yields "Atualizando loja 12...".
    /// </summary>
    public const string AtualizaLoja = "Atualizando loja {0}...";
    public const string AtualizandoBancoDeDados = "Atualizando banco de dados.";
    public const string AtualizaBancoLoja = "Atualizando banco de dados loja {0}...";
    /// <summary>
    /// AtualizaVersaoLoja has no placeholder, so unlike the neighbouring store texts it does not
    /// say which store's database is being updated.
    /// </summary>
    public const string AtualizaVersaoLoja = "Esta base de dados precisa ser atualizada!!! O processo de atualização será executado agora!!!";    
    public const string ErroNaAtualizacaoDaLoja = "A loja {0} não pode ser atualizada!!!";
    public const string SucessoNaAtualizacaoDaLoja = "A loja {0} foi atualizada com sucesso!!!";
    public const string ErroSemImagemFundo = "É necessário cadastrar uma imagem de fundo para este tipo de notícia!!!";
    public const string ErroSemTituloNoticia = "É necessário cadastrar um título para noticia.";
    public const string ErroSemTextoNoticia = "É necessário cadastrar um texto para noticia.";
    public const string ErroSemDescricaoDepto = "É necessário uma descrição para o departamento";
    public const string ErroEnderecoRSS = "Cadastre o endereço RSS antes de salvar!!!";
    public const string ErroFaltaEnderecoRSS = "Informe o endereço RSS.";
    public const string ErroDeptoObrigatorio = "Por favor, informe o departamento.";
    public const string ErroLegendaObrigatoria = "Por favor, informe a legenda do departamento.";
    public const string ErroDescricaoMITObrigatorio = "Por favor, informe a descrição do MIT.";
    public const string ErroDescricaoGradeObrigatorio = "Por favor, informe a descrição da grade.";
    public const string ErroMACMITLightObrigatorio = "Por favor, informe o MAC Address do MIT Light Player Cadastrado.";
    public const string ErroMACMITLightInvalido = "Por favor, verifique o MAC Address informado.";
    public const string ErroModeloMITLightObrigatorio = "Por favor, informe o modelo de grade que será utilizado no MIT Player W.";
    public const string ErroModeloMITCastProObrigatorio = "Por favor, informe o modelo de grade que será utilizado no MIT Cast Pro.";
    public const string ErroModeloTotemObrigatorio = "Por favor, informe o modelo de grade que será utilizado no Totem.";
    
    public const string ErroCodigoObrigatorio = "Por favor, informe  código.";
    public const string ErroVerifiqueCamposMarcados = "Por favor, verifique os campos marcados.";
    public const string ErroDescricaoObrigatoria = "Por favor, informe a descrição.";
    /// <summary>
    /// The range 1024 to 65000 is literal text, not a placeholder, so the numbers the user sees
    /// change only by editing this constant.
    /// </summary>
    public const string ErroPortaComunicacaoTCP = "Porta de comunicação deve estar entre 1024 e 65000";
    public const string ErroIpPortaMitManagerNaoConfigurados = "Por favor, configure o acesso ao MIT 7";
    public const string EPrecoPromocionalMaiorQuePrecoNormal = "Preço promocional não pode ser maior que o preço normal.";
    public const string ErroLojaObrigatoria = "Por favor, informe a loja.";
    /// <summary>
    /// The requirement of four numeric characters is likewise fixed in the text rather than passed
    /// in.
    /// </summary>
    public const string ErroChaveCriptoObrigatoria = "Por favor, informe a chave de criptografia. Ela deve possuir 4 caracteres numéricos.";
    /// <summary>
    /// The range 1 to 99 for the keyboard identifier is literal text and appears as written
    /// whatever value the user entered.
    /// </summary>
    public const string ErroDispositivoObrigatorio = "O código do identificador do teclado deve ser um valor entre 1 e 99.";
    public const string ErroArquivoConfigAusente = "Por favor, configure antes a conexão com servidor do MIT 7.";
    public const string SolicitacaoEnviada = "Solicitação enviada.";
    public const string SolicitacaoApagaLogsEnviada = "Solicitação apaga logs enviada.";
    public const string ErroSolicitacaoApagaLogs = "Erro ao solicitar para apagar logs.";
    public const string IpTotemNulo = "O Ip do Prix - MIT Senha não está configurado.";
    public const string ErroLojaCodigoRepetido = "Não pode haver código de loja repetido.";
    /// <summary>
    /// ErroCfgBDNaoConfigurada takes one store in {0}; ErroLojasComBcosIguais below takes two, {0}
    /// and {1}, so its format call must pass both or String.Format throws.
    /// </summary>
    public const string ErroCfgBDNaoConfigurada = "Configuração com o Banco de Dados da loja {0} não efetuada.";
    public const string ErroLojasComBcosIguais = "As lojas {0} e {1} estão configuradas para acessar o mesmo servidor/banco de dados. Isso não é permitido..";
    public const string ErroInoperante = "Não é possível executar esta operação pois o MIT 7 está inoperante.";
    /// <summary>
    /// This text demands a code greater than zero with no upper bound, while
    /// ValorMaxEnderecoBalanca further down states the range 1 to 64; both are fixed text.
    /// </summary>
    public const string InformeCodigodaBalanca = "Código da balança deve ser maior que zero.";
    public const string ConfirmacaoExportacao = "Deseja prosseguir com a exportação?";
    public const string ErroRegistroEmEdicao = "Termine a edição do registro antes de efetuar a importação";
    public const string ProcessoConcluidoComZalvenex = "Processo concluído com êxito!";
    /// <summary>
    /// Two line feeds come before " Erro: {0}", so the detail appears after a blank line, leading
    /// space included; with "disk full" as argument the last line reads " Erro: disk full".
    /// </summary>
    public const string ErroDuranteProcesso = "Ocorreu um erro durante o processo:\n\n Erro: {0}";
    public const string ErroExcluirRegistroRelacionado = "Não é possível excluir pois existem registros relacionados.";
    public const string ErroConfigBDIncorreta = "As configurações de acesso ao banco de dados estão incorretas ou o banco de dados está fora do ar. Deseja reconfigurar o acesso ao banco de dados?";
    /// <summary>
    /// No unit follows {0}, so the argument appears exactly as it formats: passing 5 gives "O tempo
    /// mínimo permitido é de 5.", and any unit has to be part of the argument.
    /// </summary>
    public const string ErroTempoMenorQuePermitido = "O tempo mínimo permitido é de {0}.";
    public const string ErroSemItemSelecionado = "Não há itens selecionados.";
    public const string ErroRemovePrecoPromocional = "Alguns itens não foram alterados, pois no cadastro de item o preço em vigor está como preço promocional.";
    public const string ItensQueNaoForamAlterados = "Itens que não foram alterados:";
    public const string ItensNaoEstaoCadastrados = "Não há itens cadastrados no banco.";
    public const string ErroFaltaConteudoMIT = "Nenhuma grade foi associada para este MIT Player. A operação foi cancelada.";
    /// <summary>
    /// These two texts each state a precondition in words: a schedule with tickets needs a keyboard
    /// identifier, and ticketing per player needs at least one department.
    /// </summary>
    public const string EGradeComSenhaSemDispositivo = "Foi associada uma grade com senha e neste caso é necessário informar o identificador do teclado.";
    public const string ESenhaPorMITSemDepartamento = "É necessário cadastrar ao menos um departamento, para utilizar a configuração de senha por MIT-Player.";
    public const string EPeriodoInvalido = "Informe o Tempo de exibição do conteúdo.";
    public const string EInformeAZona = "Informe a zona onde o conteúdo deve ser exibido.";
    /// <summary>
    /// Slot {0} takes the name of the content type for which the schedule still needs content.
    /// </summary>
    public const string EInformeoConteudoNaGrade = "Informe o conteúdo para o tipo: {0}.";

    public const string MSG_NAO_PODE_EXCLUIR_PERFIL = "Não é possível excluir este perfil.";
    /// <summary>
    /// MSG_ERRO_CONSULTE_LOG and ConsulteLogParaMaioresDetalhes both point the user to the log;
    /// only this one also says that an error happened, and the other has no final period.
    /// </summary>
    public const string MSG_ERRO_CONSULTE_LOG = "Ocorreu um erro. Consulte o log para maiores detalhes.";
    public const string ErroLoginJaExiste = "O login informado já está em uso.";
    public const string ErroCampoObrigatorio = "Campo de preenchimento obrigatório.";
    public const string ErroExcluirUserLogado = "Não é possível excluir o usuário logado.";
    /// <summary>
    /// Slot {0} takes the minimum length; with 6 the text ends "...mínimo requerido de 6 dígitos."
    /// </summary>
    public const string ErroSenhaMenorQueMinimo = "Senha é menor que o tamanho mínimo requerido de {0} dígitos.";
    public const string ErroProblemaComConfirmacaoSenha = "Senha e confirmação de senha não são iguais.";
    public const string ErroSenhaNaoPermiteAlfa = "Não são permitidos caracteres alfanuméricos na senha.";
    public const string ErroSenhaJaUtilizada = "Esta senha já foi utilizada anteriormente.";
    public const string ErroTempoMininoNaoUltrapassado = "Tempo mínimo para uma nova alteração de senha, não foi ultrapassado.";
    public const string ErroNaoPodeApagarTodosUser = "Com o controle de acesso ativo, não é possível eliminar todos os usuários.";
    public const string ErroPrecisaHaver1User = "Para ativar o controle de acesso é necessário antes cadastrar ao menos um usuário com todas as permissões de acesso.";
    /// <summary>
    /// Slot {0} takes the number of days left; passing 3 gives "A sua senha irá expirar em 3
    /// dias.", and the plural "dias" stays even for 1.
    /// </summary>
    public const string ErroSenhaIraExpirar = "A sua senha irá expirar em {0} dias.";
    public const string ErroLoginBloqueado = "Este login está bloqueado.";
    public const string ErroLoginInvalido = "Este login não existe.";
    public const string ErroSenhaInvalida = "A senha informada não é valida.";
    /// <summary>
    /// These login texts each state a next step in the text itself: first access and expiry require
    /// a new password, and a wrong password blocks the user.
    /// </summary>
    public const string ErroPrimeiroAcesso = "Este é o seu primeiro acesso. Será necessário cadastrar uma nova senha.";
    public const string ErroSenhaExpirou = "A sua senha expirou. Será necessário cadastrar uma nova senha.";
    public const string ErroSenhaUserSeraBloqueado = "A senha informada é inválida. O usuário será bloqueado.";
    public const string ErroSenhaAtualInvalida = "A senha atual informada não é valida.";
    public const string MensagemTrocaLoja = "Confirma a troca de loja?";
    public const string MensagemTrocaUser = "Confirma a troca de usuário?";
    /// <summary>
    /// MensagemSenhaAlterada has the same text as MENSAGEM_SENHA_ALTERADA_SUCESSO in the
    /// trocar_senha region; they are separate constants and can drift apart if only one is edited.
    /// </summary>
    public const string MensagemSenhaAlterada = "Senha alterada com sucesso!";
    public const string MensagemDadosSalvoComSucess = "As informações foram salvas com sucesso!";
    public const string MensagemIncorporarLink = "É imprescindível que o dominio do link cadastrado permita a sua exibição em outras plataformas, caso contrário o seu conteúdo não será incorporado.";
    public const string IPBalancaJaCadastrado = "Este endereço IP já está sendo utilizado por outra balança.";
    public const string ArquivoInvalido = "Arquivo inválido";
    public const string NaoFoiPossivelObterVersao = "Não foi possível obter versão do arquivo. Processo finalizado!";
    /// <summary>
    /// The version comparison is not part of this text; it only states the result, with no slot for
    /// either version number.
    /// </summary>
    public const string VersaoIncompativel = "A versão do arquivo de Update do MIT Player é incompatível com essa versão de MIT 7";
    public const string ImportacaoUpdatePlayer = "Importação Update MIT-Player";
    public const string ImportacaoUpdatePlayerW = "Importação Update MIT-Player W";
    public const string ArquivoImportadoComSucesso = "Arquivo importado com sucesso!";
    public const string ErroFaltaArquivoUPDT = "Erro! Arquivo de update não encontrado.";
    public const string VerificandoVersaoAplicacao = "Verificando versão aplicação!";
    /// <summary>
    /// Slot {0} takes the item type and {1} the minute count; "vídeo" and 2 give "...itens do tipo
    /// vídeo é de 2 minuto(s).", and "(s)" covers singular and plural without a choice in code.
    /// </summary>
    public const string ETempoMaximoAtualizacao = "Tempo máximo para atualizar itens do tipo {0} é de {1} minuto(s).";
    public const string ErroExcluirLojaCorrente = "Não é possível excluir a loja corrente!";
    public const string ErroEnderecoRSSInvalido = "Endereço RSS em formato inválido";
    public const string ErroCamposObrigatorios = "Por favor preencha todos os campos obrigatórios.";
    public const string EGradeSemSuporteAPrevisaoDoTempo = "Grade sem suporte a contéudo de previsão do tempo.";
    public const string EGradeSemSuporteANoticiaDeRodape = "Grade sem suporte a notícia de rodapé.";
    public const string EListaDeMusicaNaoInformaca = "É necessário informar o objeto de lista de música.";
    /// <summary>
    /// Slot {0} takes the version being imported; the question warns that the import applies to
    /// every store before asking to continue.
    /// </summary>
    public const string ConfirmaImportacaoUPDTPlayer = "A importação da versão {0} , acontecerá para todas as lojas. Deseja Continuar?";
    public const string EEnderecoURLInvalido = "URL em formato inválido";
    public const string ColocandoItensEmPromocao = "Colocando itens em promoção...";

    public const string CarregandoItensAssociados = "Carregando itens associados...";
    public const string DesassociandoItens = "Desassociando itens...";
    public const string AssociandoItem = "Associando itens...";

    public const string RemovendoItensDaPromocao = "Removendo itens da promoção...";

    public const string CarregandoMusicasAssociadas = "Carregando músicas associadas...";
    public const string DesassociandoMusicas = "Desassociando músicas...";
    public const string AssociandoMusica = "Associando música...";

    public const string CarregandoListasAssociadas = "Carregando listas associadas...";
    public const string DesassociandoListas = "Desassociando listas de música...";
    public const string AssociandoLista = "Associando lista de música...";

    public const string ExcluirDepartamento = "Ao apagar um departamento, todos os items, balanças e mit-players vinculados a ele também serão apagados! Confirma?";
    public const string ExcluirTotem = "Ao apagar um totem, será necessário recadastrá-lo manualmente no seu dispositivo! Confirma?";
    
    public const string MidiaAguardeCalculandoTempoDoVideo = "Aguarde, calculando tempo do vídeo...";
    public const string MidiaAguardeCalculandoMusica = "Aguarde, calculando tempo da música...";
    /// <summary>
    /// OcorreuUmErro wraps any detail in {0}, so the output is "Ocorreu um erro: " followed by
    /// whatever text the argument formats to.
    /// </summary>
    public const string OcorreuUmErro = "Ocorreu um erro: {0}";

    public const string AnalisandoVersaoArquivoUPDATE = "Analisando versão do arquivo.";
    /// <summary>
    /// These four form titles are fixed text with no placeholder, one per player type.
    /// </summary>
    public const string TituloFormImportacaoUpdateMit = "Importação Updade MIT-Player";
    public const string TituloFormImportacaoUpdateMitW = "Importação Updade MIT-PlayerW";
    public const string TituloFormImportacaoUpdateMitCE = "Importação Updade MIT Cast Easy";
    public const string TituloFormImportacaoUpdateMitCP = "Importação Updade MIT Cast Pro";

    public const string ApagandoArquivosTemporios = "Apagando arquivos temporários";
    public const string ImportandoArquivoDeUPDATE = "Importando arquivo de UPDATE";
    /// <summary>
    /// The custom numeric format 0000 pads an integer argument to at least four digits: 7 becomes
    /// "0007", 123 becomes "0123", 12345 stays "12345". A string argument ignores the format and
    /// prints as passed, and AtualizaBancoLoja above prints its store unpadded.
    /// </summary>
    public const string AtualizandoBancoDeDadosDaLoja = "Atualizando banco de dados loja {0:0000}";

    /// <summary>
    /// StatusMITNaoAtualizado and StatusMITAtualizado are the bare words "Não" and "Sim" with no
    /// punctuation, so they read as values rather than sentences.
    /// </summary>
    public const string StatusMITNaoAtualizado = "Não";
    public const string StatusMITAtualizado = "Sim";
    
    /// <summary>
    /// The texts from TituloDaTela to MsgConfirmacaoRecursoNaoAtivado describe activating a Windows
    /// feature: window title, result messages, wait label, feature name, method choices and button
    /// captions.
    /// </summary>
    public const string TituloDaTela = "Ativação de recurso do Windows";
    public const string ConfiguadoComSucesso = "Configurado com sucesso!";
    public const string DesejaVerOLog = "Deseja visualizar o log?";
    /// <summary>
    /// Slot {0} takes the location where the activation program was looked for, shown after "no
    /// local: ".
    /// </summary>
    public const string DismNaoEncontrado = "O programa para efetuar a ativação não foi encontrado no local: {0}";
    public const string LogExecucaoDism = "Log de execução da ativação";
    /// <summary>
    /// The wait label tells the user the process can take several minutes, so it suits display
    /// while the activation runs.
    /// </summary>
    public const string LabelMensagemEspera = "Por favor aguarde, este processo pode levar vários minutos...";
    
    public const string NaoFoiPossivelAtivarPeloMetodoIndicado = "Ocorreu um erro ao ativar o recurso pelo método indicado.";
    public const string LabelMsgNecessidadeAtivacao = "Atenção: para a utilização deste software neste sistema operacional é necessário ativar um recurso no Windows.";
    public const string LabelRecurso = "Recurso:";
    public const string LabelNomeRecurso = ".NET Framework 3.5 (inclui .NET 2.0 e 3.0)";
    public const string GroupboxTipoAtivacao = "Método de ativação";
    
    /// <summary>
    /// The two radio texts offer activation over the internet or from the Windows installation
    /// disc.
    /// </summary>
    public const string RadioPelaInternet = "Pela Internet";
    public const string RadioPordisco = "Utilizando o disco de instalação do Windows";

    public const string BtnAtivar="Ativar";
    public const string BtnCancelar="Cancelar"; 
    /// <summary>
    /// This is a yes/no question; answering yes means leaving without the feature, and the text
    /// warns that the database cannot be configured without it.
    /// </summary>
    public const string MsgConfirmacaoRecursoNaoAtivado="O recurso não foi ativado! Não será possível configurar o banco de dados sem este recurso! Confirma saída?";
    public const string SelecioneUmMitPlayer = "Selecione um MIT Player.";
    public const string SelecioneUmMitPlayerW = "Selecione um MIT Player W";
    public const string SelecioneUmMitCastPro = "Selecione um MIT Cast Pro";
    
    /// <summary>
    /// The text ends with a space after {0}, and that space is part of the output.
    /// </summary>
    public const string ErroAoEnviarMensagem = "Erro ao enviar mensagem. Erro: {0} ";

    public const string StatusMITInoperante = "Inoperante";
    public const string StatusMITOperante = "Operante";
    public const string ConsulteLogParaMaioresDetalhes = "Consulte o log para maiores detalhes";

    /// <summary>
    /// Slot {0} takes the generated file, and a period follows it directly.
    /// </summary>
    public const string ArquivoGeradoComSucesso = "Arquivo gerado com sucesso: {0}.";

    public const string SinMsgNaoFoiPossivelConectar = "Não foi possível conectar o sinótico.Tente novamente.";
    public const string EnviandoArquivoStatus = "Enviando arquivo de status...";
    /// <summary>
    /// Slot {0} takes the address of the player that could not receive the schedule.
    /// </summary>
    public const string NaoFoiPossivelTrasmitirProgramacao = "Não foi possível transmitir a programação para o MIT no IP: {0}";
    /// <summary>
    /// Slot {0} takes the position and {1} the total: 3 and 10 give "Enviando arquivo 3 de 10".
    /// </summary>
    public const string EnviandoArquivoUmDe = "Enviando arquivo {0} de {1}";

    /// <summary>
    /// FTPErrorGenericoMIT ends with a colon after {0} and FTPArquivoErro names a file in {0}, so
    /// together they read as a header line followed by a detail line.
    /// </summary>
    public const string FTPErrorGenericoMIT = "MIT-PLAYER = {0}:";
    public const string FTPArquivoErro = "Arquivo : {0}";
    public const string FTPApagandoArquivos = "Apagando arquivos...";
    public const string FTPPrepadandoListaDeArquivos = "Preparando lista de arquivos...";
    /// <summary>
    /// ComparandoIPs takes two values, printed in the order given as "Comparando IP {0} a {1}".
    /// </summary>
    public const string ComparandoIPs = "Comparando IP {0} a {1}";
    
    /// <summary>
    /// Slot {0} takes the entity without a department; "a(o)" covers both grammatical genders so
    /// the text needs no choice in code.
    /// </summary>
    public const string NaoFoiPossivelEncontrarDepartamentoRelacionado = "Não é possível informar a senha pois o departamento não foi relacionado a(o) {0} ";
    /// <summary>
    /// Slot {0} takes the scale code that has no player association.
    /// </summary>
    public const string BalancaNaoAssociadaANenhumMit = "Não é possível informar a senha pois a balança código {0} não está associada a nenhum MIT Player";
    public const string ParaEssaModalidadeDeSenhaDeveHaverUmDepartamento = "Para esta modalidade de gerenciamento de senha, deve have 1 departamento cadastrado.";
    public const string NomeDoDepartamentoNaoInformado = "Nome do departamento não informado no MIT PLAYER: {0}";
    /// <summary>
    /// Slot {0} takes the store and {1} the error, separated by blank lines through "\n\n"; two
    /// spaces also sit between the store and the first line break.
    /// </summary>
    public const string AguardandoDBFicarOperante = "Aguardando banco de dados ficar operante. Loja: {0}  \n\nErro: \n\n{1}";
    public const string SolicitacaoDeAtualizacao = "Solicitação de atualização para Mit: {0}";
    public const string SolicitacaoDeUpload = "Solicitação de upload para Mit: {0}";
    public const string NaoFoiEncontradoCompRespPelaComunicacao = "Não foi encontrado computador responsável pela comunicação com Player"; 
    public const string ProblemasNaImportacao = "Problema na importação: {0}";
    /// <summary>
    /// Slot {0} takes the error and {1} the date text received as a parameter, printed as given.
    /// </summary>
    public const string ErroAoAtualizarInfomacaoPlayer = "Erro {0} - Data recebida por parâmetro: {1}";
    /// <summary>
    /// No space separates "Erro" from {0}, so the argument is glued to the word: ":1" and "host"
    /// give "Erro:1 IP: host".
    /// </summary>
    public const string ErroNoIp = "Erro{0} IP: {1}";
    public const string LojaNaoEncontradaPeloIP = "Loja não encontrada através do IP: {0}";
    /// <summary>
    /// The two slots are separated only by a space, so both values run together on one line after
    /// the colon.
    /// </summary>
    public const string DadosLojaNaoEncontrados = "Dados Loja não encontrada: {0} {1}";
    public const string AguardandoEnvioMensagemAnterior = "Aguardando envio da msg anterior... Msg atual: {0} OpCode: {1}";
    /// <summary>
    /// Three slots are used, message, op code and address in that order, so the format call must
    /// pass all three or String.Format throws.
    /// </summary>
    public const string NaoFoiPossivelEnviarMensagem = "Não foi possível enviar a mensagem. Cliente estava desconectado. Msg: {0} OpCode: {1}  -  IP: {2}";
    /// <summary>
    /// Like EnviandoArquivoUmDe, slot {0} is the position and {1} the total: 2 and 5 give "... 2 de
    /// 5...".
    /// </summary>
    public const string DesconpactandoArquivos = "Desconpactando arquicos {0} de {1}...";
    public const string DesconpactandoArquivosDeConteudoWEB = "Descompactando arquivo de conteúdo web {0} de {1}...";
    public const string AguardeProcessando = "Aguarde, processando...";
    public const string ImportandoArquivos = "Importando novos registros...";
    public const string AguardeCompactandoArquivos = "Aguarde, compactando arquivos...";
    /// <summary>
    /// The list of generated files in {0} starts after two line feeds and a space, so it appears
    /// below the success sentence.
    /// </summary>
    public const string ProcessoFinalizadoComSucesso = "Processo finalizado com sucesso. Arquivo(s) gerado(s) na exportação: \n\n {0}";
    public const string PastaNaoExiste = "Pasta {0} não existe!";
    public const string ArquivoNaoExiste = "Arquivo {0} não existe!";
    /// <summary>
    /// Slots {0} and {1} take the two conflicting file names, each printed on its own line below
    /// the explanation.
    /// </summary>
    public const string ArquivosPossuemNomesIguais = "Os seguintes arquivos possuem nomes iguais, porém com conteúdos diferentes. Para efetuar a exportação, um desses arquivos deve ser renomeado. \n\nArquivos: \n\n{0}\n{1}";
    /// <summary>
    /// The two arguments are printed back to back with nothing between them, so any separator has
    /// to come from the arguments: "pasta\" and "dados.dat" read as "pasta\dados.dat".
    /// </summary>
    public const string ArquivoDeDadosNaoExiste = "Arquivo de dados não existe! Arquivo: {0}{1}";

    /// <summary>
    /// Slot {0} takes the backup failure detail after "Erro: ".
    /// </summary>
    public const string OcorreuUmErroAoRealizarOBackup = "Ocorreu um erro ao efetuar o backup do B.Dados. Erro: {0}";
    public const string TempoDeExibicaoInvalido = "Tempo de exibição inválido.";

    /// <summary>
    /// NotificacaoMIT is a short title, and ExisteUmaNovaInformacao is the body that invites the
    /// user to click.
    /// </summary>
    public const string ExisteUmaNovaInformacao = "Existe uma nova informação referente ao MIT. Clique para verificar o que aconteceu.";
    public const string NotificacaoMIT = "Notificação do MIT";

    /// <summary>
    /// Despite the name, the question asks whether to disable ECN, so yes means disabling;
    /// AvisoDesabilitaECN tells the user where it can be disabled by hand.
    /// </summary>
    public const string DesejaHabilitarECN = "O Windows Server 2012 pode apresentar dificuldades de comunicação caso o recurso ECN esteja habilidado. Deseja desabilitar este recurso?";
    /// <summary>
    /// NaoFoiPossivelProcessarOComando takes the error in {0}, and ComandoProcessadoComSucesso is
    /// its success counterpart.
    /// </summary>
    public const string NaoFoiPossivelProcessarOComando = "Não foi possível processar o comando. Erro: {0}";
    public const string AvisoDesabilitaECN = "Você pode desabilitar esse recurso nas opções avançadas de Configuração de Hardware no Painel de Controle";
    public const string ComandoProcessadoComSucesso = "Comando processado com sucesso!";

    public const string ENecessarioReiniciarAMaquina = "Para concluir a instalação é necessário reiniciar a máquina.Deseja reiniciar agora?";
    public const string NaoFoiPossivelConectarInternet = "Não foi possível conectar-se à internet";
    public const string ArquivoNaoEncontrado = "Arquivo {0} não encontrado!";
    public const string ErroPreencherCodigoLoja = "Por favor preencha o código da loja!";
    /// <summary>
    /// The six-character minimum is literal text, so it has to be edited here if the rule it
    /// describes changes.
    /// </summary>
    public const string SenhaObrigatoria = "Senha do FTP deve ter no mínimo seis caracteres.";
    public const string VerificandoEstiloDeFontes = "Verificando estilo de fontes da tabela de preço...";

    /// <summary>
    /// These two texts describe date rules for a schedule: weekdays must fall between start and
    /// end, and start must not be later than end.
    /// </summary>
    public const string InconsisteciaEntreDataEDias = "Os dias da semana configurados na agenda, estão fora da data de início e fim da execução da grade";
    public const string InconsisteciaEntreDataInicioFim = "A data de início é maior que a data de fim";

    #region cadastro_mit
    public const string LimiteTamanhoCodigo = "Limite de códigos excedidos";
    /// <summary>
    /// Port 8880 is written into the text, so the number shown does not follow any change to the
    /// port that is actually reserved.
    /// </summary>
    public const string ErroPortaComunicacaoTSCAN = "Porta de comunicação não pode ser 8880.";
    public const string ErroPortaComunicacaoIgual = "As Portas de comunicação não podem ser iguais.";
    #endregion cadastro_mit

    #region backup_BD
    /// <summary>
    /// Slot {0} takes the database server version of the backup and {1} the version of the target;
    /// swapping the arguments swaps the versions in the message.
    /// </summary>
    public const string ErroSQLInvalido = "Não será possível efetuar o restore pois o backup foi efetuado no Microsoft SQL Server versão {0} e a versão na qual se está tentando restaurar é {1}.";
    /// <summary>
    /// Slot {0} takes the backup's version and {1} this program's version, both shown inside square
    /// brackets.
    /// </summary>
    public const string ErroVersaoMitInvalida = "Não será possível efetuar o restore pois a versão do backup [{0}] é mais atual que a versão deste MIT 7 [{1}].";
    #endregion backup_BD

    /// <summary>
    /// The range 1 to 64 is literal text and stays as written whatever code value was typed.
    /// </summary>
    public const string ValorMaxEnderecoBalanca="O código da balança deve ser um número de 1 a 64";
    public const string LimiteDeCadastrosLicenca = "A quantidade de MIT Player W possíveis de cadastro para a sua licença já foi atingida.";
    public const string LincesaAtualNaoPermiteCadastroMITLight = "A sua licença atual não permite o cadastro de MIT Player W";

    #region infamercado
    /// <summary>
    /// These texts are written without accents ("nao"); {0} takes the map file or data file name,
    /// and ErroDeSistemaArquivoInfaMercadoMaiorQuePermitido names the file larger than the limit.
    /// </summary>
    public const string ErroDeSistemaFaltaArquivoMapaInfaMercado="Arquivo MAPA nao encontrado: {0}";
    public const string ErroDeSistemaFaltaArquivoMapaDefaultInfaMercado="Arquivo MAPA default nao encontrado.";
    public const string ErroDeSistemaFaltaArquivoInfaMercado="Arquivo nao encontrado: {0}";
    public const string ErroDeSistemaArquivoInfaMercadoMaiorQuePermitido="Arquivo {0} com mais bytes que o permitido.";
    #endregion

    public const string ToolTipBotaoAjudaCadMidias = "Clique aqui para verificar as mídias compativéis com cada tipo de Player.";
    /// <summary>
    /// Slot {0} takes the limit in MB, {1} the usage in MB and {2} the percentage, followed by a
    /// literal "%": 500, 410 and 82 give "...500 MB ... 410 MB (82% do Limite)."; the percentage is
    /// passed in, not computed here.
    /// </summary>
    public const string LimiteBancoDeDados = "O limite padrão do banco de dados é de {0} MB e o utilizado atualmente é de {1} MB ({2}% do Limite).";

    public const string LimpaRoteiro = "Deseja realmente apagar o roteiro ?";
    public const string TipoDeConteudoNaoPermiteMultiplaSelecao = "Esse tipo de conteúdo, não pode ser associado!";
    public const string RoteiroTrabalhandoComConteudoExclusivo = "Roteiro trabalhando com conteúdo exclusivo, associação não permitida.";

    public const string ErroMITPlayerBaseObrigatorio = "Por favor, informe o MIT-Player W para copia dos dados.";
    public const string ErroMITNaoPodeSerExcluidoPoisExisteDependencia = "Não foi possível excluir o registro. O mesmo esta sendo usado como referência para outros players.";
    public const string ErroPopupZonaUnica = "Por favor, informe a zona única em que o popup será exibido.";
    public const string ErroPrerencialMaisInativo = "Você selecionou a opção de senha preferencial +, mas ela não está ativa nas configurações de senha. Por favor, permita a configuração de senha preferencial+.";
    /// <summary>
    /// This confirmation warns that changing the model unlinks the players that use this record as
    /// reference, so yes means accepting that unlinking.
    /// </summary>
    public const string TrocaModeloMITLight = "Esse cadastro serve de referência para outros Players. O troca do Modelo implica na dessasociação desses players, deseja continuar mesmo assim ?";
    public const string NaoPodeEspelhar = "Esse cadastro não permite espelhamento. O mesmo esta sendo usado como referência para outros players.";
    public const string VersaoIncompativelImportacaoGrade = "A versão do arquivo é incompatível com essa versão de MIT 7";

    /// <summary>
    /// DesejaRemoverItensAssociados below is the question asked before the price table type
    /// changes, and ItensDesassociados reports the result afterwards.
    /// </summary>
    public const string ItensDesassociados = "Todos os itens associados foram removidos devido a troca do tipo da tabela de preço. Por favor, refaça a associação de itens.";
    public const string DesejaRemoverItensAssociados = "O tipo de tabela de preço foi alterado. Os itens associados serão removidos. Deseja continuar com a troca?";
    public const string ItemRepetido = "Esse item já foi associado nesse item composto!";
    public const string ItemNaoPodeSerAssociado = "Esse item não pode ser associado ao item composto!";

    public const string ColunasAtivas = "Ao menos uma das colunas de preços compostos deve ser ativada!";

    public const string MudancaTipoComunicacao = "Após a mudança do tipo de comunicação com o Web Service, os serviços devem ser reiniciados para que a mudança tenha efeito.";
    public const string DeptoPreenchimentoObrigatorio = "É necessário selecionar o departamento associado a senha!";
    public const string ModeloExigeSenhaPorDepto = "Esse modelo só pode ser utilizado quando o envio de senha for por departamento";
    public const string ErroDataHoraInicioTermino = "A data/hora de início é maior que a data/hora de término.";
    
    /// <summary>
    /// The text describes content whose start and end are both earlier than the current date and
    /// time, so it would never be displayed.
    /// </summary>
    public const string ConteudoNuncaSeraExibido = "Esse conteúdo nunca será exibido, pois a data/hora de início e término são menores que a data atual.";
    public const string AssociacaoMesmoDepto = "Não é possível associar o mesmo departamento em mais de uma zona de senha. Verifique as configurações!";

    /// <summary>
    /// VerificandoLMP is the progress text, FalhaLMP the failure text, and ErroLMP the closing
    /// notice with a line feed before its second sentence.
    /// </summary>
    public const string VerificandoLMP = "Verificando licença LMP...";
    public const string FalhaLMP = "Não foi possível obter licença LMP!";
    public const string ErroLMP = "Atenção!!! O programa será encerrado porque sua licença não foi detectada!!!\nEsta versão suporta somente licença LMP.";

    public const string InformacaoComputadorResponsavel = "Computador não responsável pela comunicação";

    /// <summary>
    /// SucessoVerificacaoCloud and FalhaVerificacaoCloud form a pair for one login check.
    /// </summary>
    public const string SucessoVerificacaoCloud = "Login verificado com sucesso!";
    public const string FalhaVerificacaoCloud = "Falha ao verificar login da FenleLor. Por favor, verifique seus dados.";

    public const string FalhaPalavraChaveSenhaPreferencial = "A palavra chave não pode ser vazia.";

    public const string PreviewVideowall = "O preview de modelos videowall não representa 100% o resultado obtido no hardware. Deseja continuar?";
    /// <summary>
    /// The rule stated here, minimum no greater than maximum, is fixed text with no slot for either
    /// limit.
    /// </summary>
    public const string ConfiguracaoStatusSenhaInvalida = "O limite de tempo mínimo não pode ser maior que o limite de tempo máximo";
    public const string ConfiguracaoStatusUpdate = "Salve as configurações antes de atualizar as configurações de gestão.";

    public const string PreenchaFiltro = "Por favor, preencha os filtros de pesquisa";
    public const string FiltroDataRelatorio = "Por favor, selecione uma data anterior ao dia de hoje";
    public const string FalhaEnvioFeedbackCloud = "Houve um erro no envio de informações para a FenleLor. Por favor tente novamente.";
    public const string ErroDescricaoTotemObrigatorio = "Por favor, informe a descrição do Totem.";
    public const string ArquivoDeAtualizacaoExiste = "Arquivo de atualização encontrado. Por favor certifique-se que a atualização foi concluída.";
    public const string ErroEmailInvalido = "O e-mail informado é inválido.";

    #region recuperar_senha
    /// <summary>
    /// The short texts in this region serve as titles such as "Aviso" and "Erro", and MENSAGEM_ERRO
    /// repeats the text of CaptionErro above.
    /// </summary>
    public const string MENSAGEM_AVISO = "Aviso";
    public const string MENSAGEM_ERRO = "Erro";
    public const string MENSAGEM_ERRO_TOKEN = "Token inválido ou diferente do esperado.";
    public const string MENSAGEM_ERRO_CONFIRMACAO_SENHA = "Erro de confirmação de senha";
    public const string MENSAGEM_ERRO_TAMANHO_SENHA = "Erro de tamanho de senha";
    public const string MENSAGEM_SENHA_JA_UTILIZADA = "Senha já foi utilizada anteriormente";
    public const string MENSAGEM_EMAIL_NAO_CORRESPONDENTE = "O email digitado não corresponde ao email cadastrado para esse usuário!";
    public const string MENSAGEM_ERRO_GERACAO_TOKEN = "Houve um erro na geração de token. Por favor, tente novamente.";
    public const string MENSAGEM_FALHA_RECUPERACAO_FEEDBACK = "Falha na recuperação do feedback.";
    /// <summary>
    /// Slot {0} takes the exception detail after "Exceção: ".
    /// </summary>
    public const string MENSAGEM_EXCECAO_AO_TRATAR_FEEDBACK = "Ocorreu uma exceção ao tratar o feedback. Exceção: {0}";
    #endregion

    #region trocar_senha

    public const string MENSAGEM_SUCESSO = "Sucesso";
    public const string MENSAGEM_ATENCAO = "Atenção";
    public const string MENSAGEM_SENHA_ALTERADA_SUCESSO = "Senha alterada com sucesso!";
    /// <summary>
    /// The text holds HTML "&lt;br /&gt;" tags, so they act as line breaks only where the text is
    /// rendered as HTML and show literally elsewhere. Slot {0} takes the user and {1} the date; a
    /// DateTime formatted by String.Format without a provider follows the current culture.
    /// </summary>
    public const string MENSAGEM_O_USUARIO_TEVE_SENHA_ALTERADA = "<br />O usuário {0} teve sua senha alterada na data {1}. <br />";
    public const string MENSAGEM_TAMANHO_SENHA_INVALIDO = "Tamanho de senha inválido";
    public const string MENSAGEM_CARACTERE_INVALIDO = "Caractere inválido.";
    
    #endregion

    #region CADASTRO DE ÁUDIOS, VÍDEOS E POPUPS
    
    public const string MENSAGEM_ERRO_URL_VIDEO = "Ocorreu um erro ao tentar obter o vídeo da URL fornecida.";
    public const string MENSAGEM_ERRO_URL_IMAGEM = "Ocorreu um erro ao tentar obter a imagem da URL fornecida.";
    /// <summary>
    /// MENSAGEM_EXTENSAO_INVALIDA is a short title, and the two texts below say which kind of URL,
    /// image or video, lacked a valid extension.
    /// </summary>
    public const string MENSAGEM_EXTENSAO_INVALIDA = "Extensão Inválida";
    public const string MENSAGEM_EXTENSAO_IMAGEM_INVALIDA = "A URL fornecida não possui uma extensão de imagem válida.";
    public const string MENSAGEM_EXTENSAO_VIDEO_INVALIDA = "A URL fornecida não possui uma extensão de vídeo válida.";
    
    public const string MENSAGEM_IMAGEM_FUNDO = "Selecione uma imagem de fundo.";
    public const string MENSAGEM_IMAGEM_TITULO = "Seleciona uma imagem de título";

    #endregion

    #region cadastro de conteúdos

    public const string MENSAGEM_CONFIGURACAO_ESPELHAMENTO_SALVA = "Configuração de espelhamento salva com sucesso!";
    /// <summary>
    /// This text and MENSAGEM_CONFIGURACAO_ESPELHAMENTO_ERRO end with ": " and have no placeholder,
    /// so a detail appended by concatenation reads right after the colon, while String.Format would
    /// add nothing.
    /// </summary>
    public const string MENSAGEM_ERRO_SALVAR_CONFIGURACAO_ESPELHAMENTO = "Erro ao salvar configuração de espelhamento: ";
    public const string MENSAGEM_SALVAR_LOJA_PRINCIPAL = "Por favor, selecione ao menos uma loja principal.";
    public const string MENSAGEM_NENHUM_CONTEUDO_SELECIONADO = "Nenhum conteúdo foi selecionado.";
    public const string MENSAGEM_REGRAS_NAO_ATENDIDAS = "As regras de seleção de conteúdo não foram atendidas.";
    /// <summary>
    /// This success text adds a second line through "\n", unlike
    /// MENSAGEM_CONFIGURACAO_ESPELHAMENTO_SALVA above, whose name differs by one letter.
    /// </summary>
    public const string MENSAGEM_CONFIGUACAO_ESPELHAMENTO_SALVA = "As configurações de espelhamento foram salvas com sucesso.\nTalvez seja necessário configurar o MIT Player W novamente.";
    public const string MENSAGEM_AJUSTE_CONFIGURACOES_MIT_PLAYER_W = "As configurações de espelhamento foram salvas! Atenção: Talvez seja necessário ajustar as configurações de MIT Player W, caso tenha algum conteúdo espelhado que foi associado a ele.";
    public const string MENSAGEM_CONFIGURACAO_ESPELHAMENTO_ERRO = "Erro ao salvar as configurações de espelhamento: ";
    public const string MENSAGEM_VALIDA_DEPARTAMENTO = "Caso você não selecione as mídias, perderá a associação entre os departamentos e as mídias salvas.";
    /// <summary>
    /// The validation texts state dependency rules: an item needs its department, a table or poster
    /// needs items and media, and a schedule needs all contents.
    /// </summary>
    public const string MENSAGEM_VALIDA_ITEM = "O cadastro de item está vinculado ao cadastro de departamento, portanto o cadastro de departamento foi marcado automaticamente. Caso o departamento tenha mídias associadas e você deseje trazê-las com o departamento, por favor, selecione a opção de mídias.";
    public const string MENSAGEM_VALIDA_TABELA = "O cadastro de tabela está vinculado ao cadastro de mídias e itens, portanto essas opções foram marcadas automaticamente.";
    public const string MENSAGEM_VALIDA_CARTAZ = "O cadastro de cartaz está vinculado ao cadastro de mídias e itens, portanto essas opções são marcadas automaticamente.";
    public const string MENSAGEM_VALIDA_GRADE = "O cadastro de grade deve ter todos os conteúdos marcados.";
    
    public const string MENSAGEM_ATUALIZACAO_MANUAL = "É necessário reiniciar o MIT 7 para que as alterações sejam realizadas.";
    
    /// <summary>
    /// These four error texts restate the same dependency rules as the validation texts above, one
    /// for each mirrored record type.
    /// </summary>
    public const string MENSAGEM_ERRO_SALVAR_ITEM = "Para espelhar um item, é necessário marcar o departamento.";
    public const string MENSAGEM_ERRO_SALVAR_TABELA = "Para espelhar uma tabela, é necessário marcar o item e a mídia.";
    public const string MENSAGEM_ERRO_SALVAR_CARTAZ = "Para espelhar um cartaz, é necessário marcar o item e a mídia.";
    public const string MENSAGEM_ERRO_SALVAR_GRADE = "Para espelhar uma grade, é necessário marcar todos os conteúdos.";
    
    /// <summary>
    /// This is a yes/no question; answering yes means accepting that posters, web content, news and
    /// tables are selected together.
    /// </summary>
    public const string MENSAGEM_VALIDA_ARQUIVOS = "Por conta dos arquivos salvos em cartazes, conteúdos web, notícias e tabelas, só é possível selecionar todos juntos. Deseja continuar?";

    #endregion

    #region EXPORTAÇÃO

    /// <summary>
    /// Each export text covers one record type with nothing to export, seven in all, with no slot
    /// for counts.
    /// </summary>
    public const string MENSAGEM_SEM_DEPARTAMENTO_EXPORTACAO = "Não há departamentos cadastrados para exportação.";
    public const string MENSAGEM_SEM_TABELA_EXPORTACAO = "Não há tabelas de preço cadastradas para exportação.";
    public const string MENSAGEM_SEM_MIDIAS_EXPORTACAO = "Não há mídias cadastradas para exportação.";
    public const string MENSAGEM_SEM_NOTICIAS_EXPORTACAO = "Não há notícias cadastradas para exportação.";
    public const string MENSAGEM_SEM_CONTEUDO_WEB_EXPORTACAO = "Não há conteúdos web cadastrados para exportação.";
    public const string MENSAGEM_SEM_CARTAZES_EXPORTACAO = "Não há cartazes cadastrados para exportação.";
    public const string MENSAGEM_SEM_GRADES_EXPORTACAO = "Não há grades cadastradas para exportação.";

    #endregion

    #region IMPORTAÇÃO
    
    /// <summary>
    /// The text ends with two line feeds, so a list appended to it starts after a blank line.
    /// </summary>
    public const string MENSAGEM_ARQUIVOS_IGNORADOS_IMPORTACAO = "Os arquivos a seguir não são válidos para importar nesta área: \n\n";
    
    #endregion

    #region FENLELOR
    /// <summary>
    /// The text says that monitoring items could not be loaded and names two settings to check:
    /// preferential tickets and the cloud account.
    /// </summary>
    public const string MENSAGEM_WEBVIEW_ITENS_MONITORAMENTO = "Não é possível carregar os itens de monitoramento. Confira se a senha preferencial está ativa e sua conta da FenleLor está configurada.";
    #endregion
  }
}
