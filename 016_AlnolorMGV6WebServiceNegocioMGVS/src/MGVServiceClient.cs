namespace Alnolor.MGV6.WebService.Negocio.MGVService {


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginObtemVersaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndObtemVersaoDelegate;
        
        private System.Threading.SendOrPostCallback onObtemVersaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginIniciaImportacaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndIniciaImportacaoDelegate;
        
        private System.Threading.SendOrPostCallback onIniciaImportacaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginFinalizaImportacaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndFinalizaImportacaoDelegate;
        
        private System.Threading.SendOrPostCallback onFinalizaImportacaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginCancelaImportacaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndCancelaImportacaoDelegate;
        
        private System.Threading.SendOrPostCallback onCancelaImportacaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaCampoExtra1Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaCampoExtra1Delegate;
        
        private System.Threading.SendOrPostCallback onImportaCampoExtra1CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaCampoExtra2Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaCampoExtra2Delegate;
        
        private System.Threading.SendOrPostCallback onImportaCampoExtra2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaCampoExtra3Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaCampoExtra3Delegate;
        
        private System.Threading.SendOrPostCallback onImportaCampoExtra3CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaCampoExtra4Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaCampoExtra4Delegate;
        
        private System.Threading.SendOrPostCallback onImportaCampoExtra4CompletedDelegate;
        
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
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaBalancaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaBalancaDelegate;
        
        private System.Threading.SendOrPostCallback onImportaBalancaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaParametrosBalancaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaParametrosBalancaDelegate;
        
        private System.Threading.SendOrPostCallback onImportaParametrosBalancaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaOperadorDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaOperadorDelegate;
        
        private System.Threading.SendOrPostCallback onImportaOperadorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaConfiguracaoMGVDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaConfiguracaoMGVDelegate;
        
        private System.Threading.SendOrPostCallback onImportaConfiguracaoMGVCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaPercentualGlaciamentoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaPercentualGlaciamentoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaPercentualGlaciamentoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaExclusaoMidiasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaExclusaoMidiasDelegate;
        
        private System.Threading.SendOrPostCallback onImportaExclusaoMidiasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaPrecoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaPrecoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaPrecoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaPrecoPromocionalDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaPrecoPromocionalDelegate;
        
        private System.Threading.SendOrPostCallback onImportaPrecoPromocionalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaMensagensPromocionaisDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaMensagensPromocionaisDelegate;
        
        private System.Threading.SendOrPostCallback onImportaMensagensPromocionaisCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaTransacoesComercializadasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaTransacoesComercializadasDelegate;
        
        private System.Threading.SendOrPostCallback onImportaTransacoesComercializadasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaTextoGenericoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaTextoGenericoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaTextoGenericoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaTecladoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaTecladoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaTecladoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaImagemDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaImagemDelegate;
        
        private System.Threading.SendOrPostCallback onImportaImagemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaMidiaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaMidiaDelegate;
        
        private System.Threading.SendOrPostCallback onImportaMidiaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaWizardGlobalDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaWizardGlobalDelegate;
        
        private System.Threading.SendOrPostCallback onImportaWizardGlobalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginImportaConfiguracaoServicoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndImportaConfiguracaoServicoDelegate;
        
        private System.Threading.SendOrPostCallback onImportaConfiguracaoServicoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginConsultaLojasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndConsultaLojasDelegate;
        
        private System.Threading.SendOrPostCallback onConsultaLojasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginConsultaItemDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndConsultaItemDelegate;
        
        private System.Threading.SendOrPostCallback onConsultaItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaLogsAlertaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaLogsAlertaDelegate;
        
        private System.Threading.SendOrPostCallback onExportaLogsAlertaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaComunicacoesPendentesDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaComunicacoesPendentesDelegate;
        
        private System.Threading.SendOrPostCallback onExportaComunicacoesPendentesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaComunicacoesEmExecucaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaComunicacoesEmExecucaoDelegate;
        
        private System.Threading.SendOrPostCallback onExportaComunicacoesEmExecucaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaStatusServicosDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaStatusServicosDelegate;
        
        private System.Threading.SendOrPostCallback onExportaStatusServicosCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaDetalhesBalancasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaDetalhesBalancasDelegate;
        
        private System.Threading.SendOrPostCallback onExportaDetalhesBalancasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaConfiguracaoMGVDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaConfiguracaoMGVDelegate;
        
        private System.Threading.SendOrPostCallback onExportaConfiguracaoMGVCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaOperadoresDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaOperadoresDelegate;
        
        private System.Threading.SendOrPostCallback onExportaOperadoresCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaGestaoValidadeDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaGestaoValidadeDelegate;
        
        private System.Threading.SendOrPostCallback onExportaGestaoValidadeCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaTransacoesOperadorDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaTransacoesOperadorDelegate;
        
        private System.Threading.SendOrPostCallback onExportaTransacoesOperadorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaTransacoesTotalizadasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaTransacoesTotalizadasDelegate;
        
        private System.Threading.SendOrPostCallback onExportaTransacoesTotalizadasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaTransacoesAcumuladasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaTransacoesAcumuladasDelegate;
        
        private System.Threading.SendOrPostCallback onExportaTransacoesAcumuladasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaCampoExtra1Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaCampoExtra1Delegate;
        
        private System.Threading.SendOrPostCallback onExportaCampoExtra1CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaCampoExtra2Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaCampoExtra2Delegate;
        
        private System.Threading.SendOrPostCallback onExportaCampoExtra2CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaCampoExtra3Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaCampoExtra3Delegate;
        
        private System.Threading.SendOrPostCallback onExportaCampoExtra3CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaCampoExtra4Delegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaCampoExtra4Delegate;
        
        private System.Threading.SendOrPostCallback onExportaCampoExtra4CompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaInformacaoExtraDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaInformacaoExtraDelegate;
        
        private System.Threading.SendOrPostCallback onExportaInformacaoExtraCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaInformacaoNutricionalDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaInformacaoNutricionalDelegate;
        
        private System.Threading.SendOrPostCallback onExportaInformacaoNutricionalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaDepartamentoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaDepartamentoDelegate;
        
        private System.Threading.SendOrPostCallback onExportaDepartamentoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaMensagensPromocionaisDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaMensagensPromocionaisDelegate;
        
        private System.Threading.SendOrPostCallback onExportaMensagensPromocionaisCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaFornecedorDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaFornecedorDelegate;
        
        private System.Threading.SendOrPostCallback onExportaFornecedorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaItemDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaItemDelegate;
        
        private System.Threading.SendOrPostCallback onExportaItemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaConservacaoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaConservacaoDelegate;
        
        private System.Threading.SendOrPostCallback onExportaConservacaoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaFracionadorDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaFracionadorDelegate;
        
        private System.Threading.SendOrPostCallback onExportaFracionadorCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaTaraPreDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaTaraPreDelegate;
        
        private System.Threading.SendOrPostCallback onExportaTaraPreCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaPercentualGlaciamentoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaPercentualGlaciamentoDelegate;
        
        private System.Threading.SendOrPostCallback onExportaPercentualGlaciamentoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaPrecoPromocionalDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaPrecoPromocionalDelegate;
        
        private System.Threading.SendOrPostCallback onExportaPrecoPromocionalCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaParametrosBalancaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaParametrosBalancaDelegate;
        
        private System.Threading.SendOrPostCallback onExportaParametrosBalancaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaBalancaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaBalancaDelegate;
        
        private System.Threading.SendOrPostCallback onExportaBalancaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaMidiasDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaMidiasDelegate;
        
        private System.Threading.SendOrPostCallback onExportaMidiasCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaMidiaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaMidiaDelegate;
        
        private System.Threading.SendOrPostCallback onExportaMidiaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaTecladoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaTecladoDelegate;
        
        private System.Threading.SendOrPostCallback onExportaTecladoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaConfiguracoesWizardDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaConfiguracoesWizardDelegate;
        
        private System.Threading.SendOrPostCallback onExportaConfiguracoesWizardCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaTextoGenericoDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaTextoGenericoDelegate;
        
        private System.Threading.SendOrPostCallback onExportaTextoGenericoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginExportaImagemDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndExportaImagemDelegate;
        
        private System.Threading.SendOrPostCallback onExportaImagemCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginVerificaCargaAutomaticaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndVerificaCargaAutomaticaDelegate;
        
        private System.Threading.SendOrPostCallback onVerificaCargaAutomaticaCompletedDelegate;
        
        /// <summary>
        /// The three delegates for each operation are created the first time its ...Async method
        /// runs and are reused after that, so every call hands ClientBase.InvokeAsync the same
        /// instances.
        /// </summary>
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginSolicitaCargaNaBalancaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndSolicitaCargaNaBalancaDelegate;
        
        private System.Threading.SendOrPostCallback onSolicitaCargaNaBalancaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginSolicitaCargaNaBalancaIIDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndSolicitaCargaNaBalancaIIDelegate;
        
        private System.Threading.SendOrPostCallback onSolicitaCargaNaBalancaIICompletedDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate onBeginAssociaItemBalancaDelegate;
        
        private System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate onEndAssociaItemBalancaDelegate;
        
        private System.Threading.SendOrPostCallback onAssociaItemBalancaCompletedDelegate;
        
        public MGVServiceClient() {
        }
        
        public MGVServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MGVServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MGVServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MGVServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ObtemVersaoCompletedEventArgs> ObtemVersaoCompleted;
        
        public event System.EventHandler<IniciaImportacaoCompletedEventArgs> IniciaImportacaoCompleted;
        
        public event System.EventHandler<FinalizaImportacaoCompletedEventArgs> FinalizaImportacaoCompleted;
        
        public event System.EventHandler<CancelaImportacaoCompletedEventArgs> CancelaImportacaoCompleted;
        
        public event System.EventHandler<ImportaCampoExtra1CompletedEventArgs> ImportaCampoExtra1Completed;
        
        public event System.EventHandler<ImportaCampoExtra2CompletedEventArgs> ImportaCampoExtra2Completed;
        
        public event System.EventHandler<ImportaCampoExtra3CompletedEventArgs> ImportaCampoExtra3Completed;
        
        public event System.EventHandler<ImportaCampoExtra4CompletedEventArgs> ImportaCampoExtra4Completed;
        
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
        
        public event System.EventHandler<ImportaBalancaCompletedEventArgs> ImportaBalancaCompleted;
        
        public event System.EventHandler<ImportaParametrosBalancaCompletedEventArgs> ImportaParametrosBalancaCompleted;
        
        public event System.EventHandler<ImportaOperadorCompletedEventArgs> ImportaOperadorCompleted;
        
        public event System.EventHandler<ImportaConfiguracaoMGVCompletedEventArgs> ImportaConfiguracaoMGVCompleted;
        
        public event System.EventHandler<ImportaPercentualGlaciamentoCompletedEventArgs> ImportaPercentualGlaciamentoCompleted;
        
        public event System.EventHandler<ImportaExclusaoMidiasCompletedEventArgs> ImportaExclusaoMidiasCompleted;
        
        public event System.EventHandler<ImportaPrecoCompletedEventArgs> ImportaPrecoCompleted;
        
        public event System.EventHandler<ImportaPrecoPromocionalCompletedEventArgs> ImportaPrecoPromocionalCompleted;
        
        public event System.EventHandler<ImportaMensagensPromocionaisCompletedEventArgs> ImportaMensagensPromocionaisCompleted;
        
        public event System.EventHandler<ImportaTransacoesComercializadasCompletedEventArgs> ImportaTransacoesComercializadasCompleted;
        
        public event System.EventHandler<ImportaTextoGenericoCompletedEventArgs> ImportaTextoGenericoCompleted;
        
        public event System.EventHandler<ImportaTecladoCompletedEventArgs> ImportaTecladoCompleted;
        
        public event System.EventHandler<ImportaImagemCompletedEventArgs> ImportaImagemCompleted;
        
        public event System.EventHandler<ImportaMidiaCompletedEventArgs> ImportaMidiaCompleted;
        
        public event System.EventHandler<ImportaWizardGlobalCompletedEventArgs> ImportaWizardGlobalCompleted;
        
        public event System.EventHandler<ImportaConfiguracaoServicoCompletedEventArgs> ImportaConfiguracaoServicoCompleted;
        
        public event System.EventHandler<ConsultaLojasCompletedEventArgs> ConsultaLojasCompleted;
        
        public event System.EventHandler<ConsultaItemCompletedEventArgs> ConsultaItemCompleted;
        
        public event System.EventHandler<ExportaLogsAlertaCompletedEventArgs> ExportaLogsAlertaCompleted;
        
        public event System.EventHandler<ExportaComunicacoesPendentesCompletedEventArgs> ExportaComunicacoesPendentesCompleted;
        
        public event System.EventHandler<ExportaComunicacoesEmExecucaoCompletedEventArgs> ExportaComunicacoesEmExecucaoCompleted;
        
        public event System.EventHandler<ExportaStatusServicosCompletedEventArgs> ExportaStatusServicosCompleted;
        
        public event System.EventHandler<ExportaDetalhesBalancasCompletedEventArgs> ExportaDetalhesBalancasCompleted;
        
        public event System.EventHandler<ExportaConfiguracaoMGVCompletedEventArgs> ExportaConfiguracaoMGVCompleted;
        
        public event System.EventHandler<ExportaOperadoresCompletedEventArgs> ExportaOperadoresCompleted;
        
        public event System.EventHandler<ExportaGestaoValidadeCompletedEventArgs> ExportaGestaoValidadeCompleted;
        
        public event System.EventHandler<ExportaTransacoesOperadorCompletedEventArgs> ExportaTransacoesOperadorCompleted;
        
        public event System.EventHandler<ExportaTransacoesTotalizadasCompletedEventArgs> ExportaTransacoesTotalizadasCompleted;
    }
}
