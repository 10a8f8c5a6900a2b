namespace Alnolor.MGV7.WebService.Negocio.MGVService {
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.EntidadesImportacao;
    using Alnolor.MGV7.Comuns.TOs;
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaInformacaoExtraDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaInformacaoExtraDelegate;
        
        private System.Threading.SendOrPostCallback onImportaInformacaoExtraCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaConservacaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaConservacaoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaConservacaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaFornecedorDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaFornecedorDelegate;
        
        private System.Threading.SendOrPostCallback onImportaFornecedorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaFracionadorDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaFracionadorDelegate;
        
        private System.Threading.SendOrPostCallback onImportaFracionadorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaTaraPreDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaTaraPreDelegate;
        
        private System.Threading.SendOrPostCallback onImportaTaraPreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaInformacaoNutricionalDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaInformacaoNutricionalDelegate;
        
        private System.Threading.SendOrPostCallback onImportaInformacaoNutricionalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaItemDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaItemDelegate;
        
        private System.Threading.SendOrPostCallback onImportaItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaDepartamentoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaDepartamentoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaDepartamentoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaTransacoesLojaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaTransacoesLojaDelegate;
        
        private System.Threading.SendOrPostCallback onImportaTransacoesLojaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginHelpDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndHelpDelegate;
        
        private System.Threading.SendOrPostCallback onHelpCompletedDelegate;
        
        public MGVServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ImportaInformacaoExtraCompletedEventArgs> ImportaInformacaoExtraCompleted;
        
        public event System.EventHandler<ImportaConservacaoCompletedEventArgs> ImportaConservacaoCompleted;
        
        public event System.EventHandler<ImportaFornecedorCompletedEventArgs> ImportaFornecedorCompleted;
        
        public event System.EventHandler<ImportaFracionadorCompletedEventArgs> ImportaFracionadorCompleted;
        
        public event System.EventHandler<ImportaTaraPreCompletedEventArgs> ImportaTaraPreCompleted;
        
        public event System.EventHandler<ImportaInformacaoNutricionalCompletedEventArgs> ImportaInformacaoNutricionalCompleted;
        
        public event System.EventHandler<ImportaItemCompletedEventArgs> ImportaItemCompleted;
        
        public event System.EventHandler<ImportaDepartamentoCompletedEventArgs> ImportaDepartamentoCompleted;
        
        public event System.EventHandler<ImportaTransacoesLojaCompletedEventArgs> ImportaTransacoesLojaCompleted;
        
        public event System.EventHandler<HelpCompletedEventArgs> HelpCompleted;
        
        private System.IAsyncResult OnBeginImportaInformacaoExtra(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            InformacaoExtraTO[] informacaoExtra = ((InformacaoExtraTO[])(inValues[1]));
            return this.BeginImportaInformacaoExtra(numeroDaImportacao, informacaoExtra, callback, asyncState);
        }
        
        private object[] OnEndImportaInformacaoExtra(System.IAsyncResult result) {
            ERetornoImp[] retorno = this.EndImportaInformacaoExtra(result);
            return new object[] {
                    retorno};
        }
        
        private void OnImportaInformacaoExtraCompleted(object state) {
            if ((this.ImportaInformacaoExtraCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaInformacaoExtraCompleted(this, new ImportaInformacaoExtraCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public string ObtemVersao() {
            return base.Channel.ObtemVersao();
        }
        
        public ERetornoToken GetToken(string usuario, string senha) {
            return base.Channel.GetToken(usuario, senha);
        }
        
        public ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao) {
            return base.Channel.IniciaImportacao(loja, palavraChave, quantidadeDeArquivos, tipoDeImportacao);
        }
        
        public ERetornoImp FinalizaImportacao(int numeroDaImportacao) {
            return base.Channel.FinalizaImportacao(numeroDaImportacao);
        }
        
        public ERetornoImp CancelaImportacao(int numeroDaImportacao) {
            return base.Channel.CancelaImportacao(numeroDaImportacao);
        }
        
        public ERetornoImp[] ImportaCampoExtra1(int numeroDaImportacao, CampoExtra1TO[] campoExtra1) {
            return base.Channel.ImportaCampoExtra1(numeroDaImportacao, campoExtra1);
        }
        
        public ERetornoImp[] ImportaCampoExtra2(int numeroDaImportacao, CampoExtra2TO[] campoExtra2) {
            return base.Channel.ImportaCampoExtra2(numeroDaImportacao, campoExtra2);
        }
        
        public ERetornoImp[] ImportaCampoExtra3(int numeroDaImportacao, CampoExtra3TO[] campoExtra3) {
            return base.Channel.ImportaCampoExtra3(numeroDaImportacao, campoExtra3);
        }
        
        public ERetornoImp[] ImportaCampoExtra4(int numeroDaImportacao, CampoExtra4TO[] campoExtra4) {
            return base.Channel.ImportaCampoExtra4(numeroDaImportacao, campoExtra4);
        }
        
        public ERetornoImp[] ImportaInformacaoExtra(int numeroDaImportacao, InformacaoExtraTO[] informacaoExtra) {
            return base.Channel.ImportaInformacaoExtra(numeroDaImportacao, informacaoExtra);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaInformacaoExtra(int numeroDaImportacao, InformacaoExtraTO[] informacaoExtra, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaInformacaoExtra(numeroDaImportacao, informacaoExtra, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaInformacaoExtra(System.IAsyncResult result) {
            return base.Channel.EndImportaInformacaoExtra(result);
        }
        
        public ERetornoImp[] AssociaItemBalanca(int numeroDaImportacao, int balanca, int[] codItens) {
            return base.Channel.AssociaItemBalanca(numeroDaImportacao, balanca, codItens);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ERetornoImp[] EndImportaBalanca(System.IAsyncResult result) {
            return base.Channel.EndImportaBalanca(result);
        }
        
        public ERetornoImp[] ImportaTextoGenerico(int numeroDaImportacao, TextoGenericoTO[] textos) {
            return base.Channel.ImportaTextoGenerico(numeroDaImportacao, textos);
        }
        
        public ERetornoImp[] ImportaParametrosBalanca(int numeroDaImportacao, ParametroBalancaTO[] parametrosDaBalanca) {
            return base.Channel.ImportaParametrosBalanca(numeroDaImportacao, parametrosDaBalanca);
        }
        
        public ERetornoImp[] ImportaImagem(int numeroDaImportacao, ImagemTO[] imagens) {
            return base.Channel.ImportaImagem(numeroDaImportacao, imagens);
        }
        
        public ERetornoImp[] ImportaOperador(int numeroDaImportacao, OperadorTO[] operadores) {
            return base.Channel.ImportaOperador(numeroDaImportacao, operadores);
        }
        
        public ERetornoImp[] ImportaConfiguracaoMGV(int numeroDaImportacao, System.Data.DataSet ds) {
            return base.Channel.ImportaConfiguracaoMGV(numeroDaImportacao, ds);
        }
        
        public ERetornoImp[] ImportaConfiguracaoMGVJSON(int numeroDaImportacao, ConfiguracaoAplicacaoIntegracaoTO configuracao) {
            return base.Channel.ImportaConfiguracaoMGVJSON(numeroDaImportacao, configuracao);
        }
        
        public ERetornoImp[] ImportaWizardGlobal(int numeroDaImportacao, string base64String) {
            return base.Channel.ImportaWizardGlobal(numeroDaImportacao, base64String);
        }
        
        public ERetornoImp[] ImportaPercentualGlaciamento(int numeroDaImportacao, PercentualGlaciamentoTO[] percentuaisDeGlaciamento) {
            return base.Channel.ImportaPercentualGlaciamento(numeroDaImportacao, percentuaisDeGlaciamento);
        }
        
        public ERetornoImp[] ImportaExclusaoMidias(int numeroDaImportacao, EOpcoesMidia[] opcoesExclusaoMidia) {
            return base.Channel.ImportaExclusaoMidias(numeroDaImportacao, opcoesExclusaoMidia);
        }
        
        public ERetornoImp[] ImportaPreco(int numeroDaImportacao, PrecoItemTO[] lista) {
            return base.Channel.ImportaPreco(numeroDaImportacao, lista);
        }
        
        public ERetornoImp[] ImportaPrecoPromocional(int numeroDaImportacao, EDadosPrecoPromocional[] dadosPromocionais) {
            return base.Channel.ImportaPrecoPromocional(numeroDaImportacao, dadosPromocionais);
        }
        
        public ERetornoImp[] ImportaMensagensPromocionais(int numeroDaImportacao, MensagemPublicitariaTO[] mensagensPublicitaria) {
            return base.Channel.ImportaMensagensPromocionais(numeroDaImportacao, mensagensPublicitaria);
        }
        
        public ERetornoImp[] ImportaTransacoesComercializadas(int numeroDaImportacao, ExportaTransacoesPendentesTO[] transacoesPendentes) {
            return base.Channel.ImportaTransacoesComercializadas(numeroDaImportacao, transacoesPendentes);
        }
        
        public ERetornoImp[] ImportaTeclado(int numeroDaImportacao, TecladoTO[] teclados) {
            return base.Channel.ImportaTeclado(numeroDaImportacao, teclados);
        }
        
        public ERetornoImp[] ImportaMidia(int numeroDaImportacao, MidiaTO midia) {
            return base.Channel.ImportaMidia(numeroDaImportacao, midia);
        }
        
        public ERetornoImp[] SolicitaCargaNaBalancaEx(string palavraChave, int loja, string balancas, string opcoes) {
            return base.Channel.SolicitaCargaNaBalancaEx(palavraChave, loja, balancas, opcoes);
        }
        
        public ERetornoImp[] SolicitaCargaNaBalanca(int numeroDaImportacao, SolicitaCargaTO solicitacaoCarga) {
            return base.Channel.SolicitaCargaNaBalanca(numeroDaImportacao, solicitacaoCarga);
        }
        
        public ERetornoImp[] ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host) {
            return base.Channel.ImportaConfiguracaoServico(codigoDaLoja, palavraChave, porta, protocolo, host);
        }
        
        public ERetornoImp[] ConfirmaUsoTransacao(int numeroDaImportacao, int[] transacoes) {
            return base.Channel.ConfirmaUsoTransacao(numeroDaImportacao, transacoes);
        }
        
        public ERetornoImp[] ConfirmaUsoTransacaoPorLoja(string palavraChave, int loja, int[] transacoes) {
            return base.Channel.ConfirmaUsoTransacaoPorLoja(palavraChave, loja, transacoes);
        }
        
        public ERetornoImp[] ConfirmaUsoTransacaoTodasLojas(string palavraChave, LojaTransacaoTO[] transacoeslojas) {
            return base.Channel.ConfirmaUsoTransacaoTodasLojas(palavraChave, transacoeslojas);
        }
        
        public ERetornoExp ConsultaLojas(out int[] retorno, string palavraChave) {
            return base.Channel.ConsultaLojas(out retorno, palavraChave);
        }
        
        public ERetornoExp ExportaLogsAlerta(out ERetornoLog[] log, string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao) {
            return base.Channel.ExportaLogsAlerta(out log, palavraChave, intervaloInicial, intervaloFinal, tipoLogExportacao);
        }
        
        public ERetornoExp ExportaComunicacoesPendentes(out ERetornoComunicacao[] comunicacoes, string palavraChave, int loja) {
            return base.Channel.ExportaComunicacoesPendentes(out comunicacoes, palavraChave, loja);
        }
        
        public ERetornoExp ExportaComunicacoesEmExecucao(out ERetornoComunicacao[] comunicacoes, string palavraChave, int loja) {
            return base.Channel.ExportaComunicacoesEmExecucao(out comunicacoes, palavraChave, loja);
        }
        
        public ERetornoExp ExportaStatusServicos(out ERetornoServico[] servicos, string palavraChave, int loja) {
            return base.Channel.ExportaStatusServicos(out servicos, palavraChave, loja);
        }
        
        public ERetornoExp ExportaDetalhesBalancas(out ERetornoDadosBalanca[] detalhesDaBalanca, string palavraChave, int loja) {
            return base.Channel.ExportaDetalhesBalancas(out detalhesDaBalanca, palavraChave, loja);
        }
        
        public ERetornoExp ExportaConfiguracaoMGV(out System.Data.DataSet ds, string palavraChave, int loja) {
            return base.Channel.ExportaConfiguracaoMGV(out ds, palavraChave, loja);
        }
        
        public ERetornoExp ExportaConfiguracaoMGVJson(out ConfiguracaoAplicacaoIntegracaoTO configuracao, string palavraChave, int loja) {
            return base.Channel.ExportaConfiguracaoMGVJson(out configuracao, palavraChave, loja);
        }
        
        public ERetornoExp ExportaOperadores(out OperadorTO[] Operadores, string palavraChave, int loja) {
            return base.Channel.ExportaOperadores(out Operadores, palavraChave, loja);
        }
        
        public ERetornoExp ExportaGestaoValidade(out ExportaTransacoesPendentesTO[] transacoesPendentes, string palavraChave, int loja) {
            return base.Channel.ExportaGestaoValidade(out transacoesPendentes, palavraChave, loja);
        }
        
        public ERetornoExp ExportaTransacoesOperador(out TransacaoBalancaTO[] transacoesOperador, string palavraChave, int loja) {
            return base.Channel.ExportaTransacoesOperador(out transacoesOperador, palavraChave, loja);
        }
        
        public ERetornoExp ExportaTransacoesTotalizadas(out ExportaTransacoesTotaisTO[] transacoesTotalizadas, string palavraChave, int loja) {
            return base.Channel.ExportaTransacoesTotalizadas(out transacoesTotalizadas, palavraChave, loja);
        }
        
        public ERetornoExp ExportaTransacoes(out TransacaoBalancaTO[] transacoes, string palavraChave, int loja, int tipo, string lote) {
            return base.Channel.ExportaTransacoes(out transacoes, palavraChave, loja, tipo, lote);
        }
        
        public ERetornoExp ExportaTransacoesTodasAsLojas(out TransacaoBalancaTO[] transacoes, string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja) {
            return base.Channel.ExportaTransacoesTodasAsLojas(out transacoes, palavraChave, tipo, lote, limiteRegistrosPorLoja);
        }
        
        public ERetornoExp ExportaTransacoesTodasAsLojasEx(out TransacaoBalancaTO[] transacoes, string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja, int loja, System.DateTime dataInicial, System.DateTime dataFinal) {
            return base.Channel.ExportaTransacoesTodasAsLojasEx(out transacoes, palavraChave, tipo, lote, limiteRegistrosPorLoja, loja, dataInicial, dataFinal);
        }
        
        public ERetornoExp ExportaComandasPorLoja(out ComandaTO[] listaComandas, string palavraChave, int loja, int comanda) {
            return base.Channel.ExportaComandasPorLoja(out listaComandas, palavraChave, loja, comanda);
        }
        
        public ERetornoImp[] ConfirmaExportacaoComandas(string palavraChave, int loja, int[] comandas) {
            return base.Channel.ConfirmaExportacaoComandas(palavraChave, loja, comandas);
        }
        
        public ERetornoExp ExportaTransacoesAcumuladas(out AcumuladoTO[] transacoesAcumuladas, string palavraChave, int loja) {
            return base.Channel.ExportaTransacoesAcumuladas(out transacoesAcumuladas, palavraChave, loja);
        }
        
        public ERetornoExp ExportaCampoExtra1(out CampoExtra1TO[] campoExtras1, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra1(out campoExtras1, palavraChave, loja);
        }
        
        public ERetornoExp ExportaCampoExtra2(out CampoExtra2TO[] campoExtras2, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra2(out campoExtras2, palavraChave, loja);
        }
        
        public ERetornoExp ExportaCampoExtra3(out CampoExtra3TO[] campoExtras3, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra3(out campoExtras3, palavraChave, loja);
        }
        
        public ERetornoExp ExportaCampoExtra4(out CampoExtra4TO[] campoExtras4, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra4(out campoExtras4, palavraChave, loja);
        }
        
        public ERetornoExp ExportaInformacaoExtra(out InformacaoExtraTO[] informacoesExtras, string palavraChave, int loja) {
            return base.Channel.ExportaInformacaoExtra(out informacoesExtras, palavraChave, loja);
        }
        
        public ERetornoExp ExportaImagem(out ImagemTO[] imagens, string palavraChave, int loja) {
            return base.Channel.ExportaImagem(out imagens, palavraChave, loja);
        }
        
        public ERetornoExp ExportaInformacaoNutricional(out InformacaoNutricionalTO[] informacoesNutricionais, string palavraChave, int loja) {
            return base.Channel.ExportaInformacaoNutricional(out informacoesNutricionais, palavraChave, loja);
        }
        
        public ERetornoExp ExportaDepartamento(out DepartamentoTO[] departamentos, string palavraChave, int loja) {
            return base.Channel.ExportaDepartamento(out departamentos, palavraChave, loja);
        }
        
        public ERetornoExp ExportaMensagensPromocionais(out MensagemPublicitariaTO[] mensagensPromocionais, string palavraChave, int loja) {
            return base.Channel.ExportaMensagensPromocionais(out mensagensPromocionais, palavraChave, loja);
        }
        
        public ERetornoExp ExportaFornecedor(out FornecedorTO[] fornecedores, string palavraChave, int loja) {
            return base.Channel.ExportaFornecedor(out fornecedores, palavraChave, loja);
        }
        
        public ERetornoExp ExportaItem(out ItemTO[] itens, string palavraChave, int loja) {
            return base.Channel.ExportaItem(out itens, palavraChave, loja);
        }
        
        public ERetornoExp ExportaConservacao(out ConservacaoTO[] conservacoes, string palavraChave, int loja) {
            return base.Channel.ExportaConservacao(out conservacoes, palavraChave, loja);
        }
        
        public ERetornoExp ExportaFracionador(out FracionadorTO[] fracionadores, string palavraChave, int loja) {
            return base.Channel.ExportaFracionador(out fracionadores, palavraChave, loja);
        }
        
        public ERetornoExp ExportaTaraPre(out TaraTO[] tarasPre, string palavraChave, int loja) {
            return base.Channel.ExportaTaraPre(out tarasPre, palavraChave, loja);
        }
        
        public ERetornoExp ExportaTextoGenerico(out TextoGenericoTO[] textos, string palavraChave, int loja) {
            return base.Channel.ExportaTextoGenerico(out textos, palavraChave, loja);
        }
        
        public ERetornoExp ExportaPercentualGlaciamento(out PercentualGlaciamentoTO[] percentuaisDeGlaciamento, string palavraChave, int loja) {
            return base.Channel.ExportaPercentualGlaciamento(out percentuaisDeGlaciamento, palavraChave, loja);
        }
        
        public ERetornoExp ExportaPrecoPromocional(out EDadosPrecoPromocional[] precosPromocionais, string palavraChave, int loja) {
            return base.Channel.ExportaPrecoPromocional(out precosPromocionais, palavraChave, loja);
        }
        
        public ERetornoExp ExportaParametrosBalanca(out ParametroBalancaTO[] parametrosBalanca, string palavraChave, int loja) {
            return base.Channel.ExportaParametrosBalanca(out parametrosBalanca, palavraChave, loja);
        }
        
        public ERetornoExp ExportaBalanca(out BalancaTO[] balancas, string palavraChave, int loja) {
            return base.Channel.ExportaBalanca(out balancas, palavraChave, loja);
        }
        
        public ERetornoExp ExportaMidias(out int[] codigosDasMidias, string palavraChave, int loja) {
            return base.Channel.ExportaMidias(out codigosDasMidias, palavraChave, loja);
        }
        
        public ERetornoExp ExportaMidia(out MidiaTO midia, string palavraChave, int loja, int codigo) {
            return base.Channel.ExportaMidia(out midia, palavraChave, loja, codigo);
        }
        
        public ERetornoExp ExportaTeclado(out TecladoTO[] teclados, string palavraChave, int loja) {
            return base.Channel.ExportaTeclado(out teclados, palavraChave, loja);
        }
        
        public ERetornoExp ExportaConfiguracoesWizard(out string stringBase64, string palavraChave, int loja) {
            return base.Channel.ExportaConfiguracoesWizard(out stringBase64, palavraChave, loja);
        }
        
        public ERetornoExp ConsultaItem(out ItemTO item, string palavraChave, int loja, int codItem) {
            return base.Channel.ConsultaItem(out item, palavraChave, loja, codItem);
        }
        
        public ERetornoExp VerificaCargaAutomatica(out int numeroCargaMGV7, int loja, string palavraChave, string balanca, int numeroDeCarga) {
            return base.Channel.VerificaCargaAutomatica(out numeroCargaMGV7, loja, palavraChave, balanca, numeroDeCarga);
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaInformacaoExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaInformacaoExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaConservacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaConservacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaFornecedorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaFornecedorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaFracionadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaFracionadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaTaraPreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTaraPreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaInformacaoNutricionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaInformacaoNutricionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaDepartamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaDepartamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class ImportaTransacoesLojaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTransacoesLojaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class HelpCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public HelpCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
