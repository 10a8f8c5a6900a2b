// Event args of the asynchronous operations of MGVServiceClient, in the form the service reference generator gives them (their file was missing).
namespace Alnolor.MGV6.WebService.Negocio.MGVService {

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class AssociaItemBalancaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public AssociaItemBalancaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class CancelaImportacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public CancelaImportacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConsultaItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ConsultaItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.ItemTO item {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.ItemTO)(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ConsultaLojasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ConsultaLojasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int[] retorno {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaBalancaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaBalancaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.BalancaTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaCampoExtra1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaCampoExtra1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtras1 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaCampoExtra2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaCampoExtra2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtras2 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaCampoExtra3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaCampoExtra3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtras3 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaCampoExtra4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaCampoExtra4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtras4 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaComunicacoesEmExecucaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaComunicacoesEmExecucaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaComunicacoesPendentesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaComunicacoesPendentesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaConfiguracaoMGVCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaConfiguracaoMGVCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public System.Data.DataSet ds {
            get {
                base.RaiseExceptionIfNecessary();
                return ((System.Data.DataSet)(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaConfiguracoesWizardCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaConfiguracoesWizardCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string stringBase64 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaConservacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaConservacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacoes {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.ConservacaoTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaDepartamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaDepartamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.DepartamentoTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaDetalhesBalancasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaDetalhesBalancasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[] detalhesDaBalanca {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaFornecedorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaFornecedorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.FornecedorTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaFracionadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaFracionadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.FracionadorTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaGestaoValidadeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaGestaoValidadeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaImagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaImagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.ImagemTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaInformacaoExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaInformacaoExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacoesExtras {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaInformacaoNutricionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaInformacaoNutricionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.ItemTO[] itens {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.ItemTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaLogsAlertaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaLogsAlertaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[] log {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaMensagensPromocionaisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaMensagensPromocionaisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPromocionais {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaMidiaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaMidiaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.MidiaTO midia {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.MidiaTO)(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaMidiasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaMidiasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int[] codigosDasMidias {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaOperadoresCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaOperadoresCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.OperadorTO[] Operadores {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.OperadorTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaParametrosBalancaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaParametrosBalancaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] parametrosBalanca {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaPercentualGlaciamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaPercentualGlaciamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaPrecoPromocionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaPrecoPromocionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] precosPromocionais {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaStatusServicosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaStatusServicosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[] servicos {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaTaraPreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaTaraPreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.TaraTO[] tarasPre {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.TaraTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaTecladoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaTecladoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV7.Comuns.TOs.TecladoTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaTextoGenericoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaTextoGenericoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaTransacoesAcumuladasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaTransacoesAcumuladasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.AcumuladoTO[] transacoesAcumuladas {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.AcumuladoTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaTransacoesOperadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaTransacoesOperadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[] transacoesOperador {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ExportaTransacoesTotalizadasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ExportaTransacoesTotalizadasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[] transacoesTotalizadas {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[])(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class FinalizaImportacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public FinalizaImportacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaBalancaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaBalancaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaCampoExtra1CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaCampoExtra1CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaCampoExtra2CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaCampoExtra2CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaCampoExtra3CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaCampoExtra3CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaCampoExtra4CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaCampoExtra4CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaConfiguracaoMGVCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaConfiguracaoMGVCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaConfiguracaoServicoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaConfiguracaoServicoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaConservacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaConservacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaDepartamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaDepartamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaExclusaoMidiasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaExclusaoMidiasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaFornecedorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaFornecedorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaFracionadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaFracionadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaImagemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaImagemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaInformacaoExtraCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaInformacaoExtraCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaInformacaoNutricionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaInformacaoNutricionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaItemCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaItemCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaMensagensPromocionaisCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaMensagensPromocionaisCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaMidiaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaMidiaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaOperadorCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaOperadorCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaParametrosBalancaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaParametrosBalancaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaPercentualGlaciamentoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaPercentualGlaciamentoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaPrecoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaPrecoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaPrecoPromocionalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaPrecoPromocionalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaTaraPreCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTaraPreCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaTecladoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTecladoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaTextoGenericoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTextoGenericoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaTransacoesComercializadasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTransacoesComercializadasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaTransacoesLojaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaTransacoesLojaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ImportaWizardGlobalCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ImportaWizardGlobalCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class IniciaImportacaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public IniciaImportacaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp)(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ObtemVersaoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public ObtemVersaoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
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
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SolicitaCargaNaBalancaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SolicitaCargaNaBalancaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SolicitaCargaNaBalancaIICompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public SolicitaCargaNaBalancaIICompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[])(this.results[0]));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class VerificaCargaAutomaticaCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        public VerificaCargaAutomaticaCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public int numeroDeCargaMGV6 {
            get {
                base.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp Result {
            get {
                base.RaiseExceptionIfNecessary();
                return ((Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp)(this.results[1]));
            }
        }
    }
    
}
