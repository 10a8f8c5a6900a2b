namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {

        public event System.EventHandler<ExportaTransacoesAcumuladasCompletedEventArgs> ExportaTransacoesAcumuladasCompleted;

        public event System.EventHandler<ExportaCampoExtra1CompletedEventArgs> ExportaCampoExtra1Completed;

        public event System.EventHandler<ExportaCampoExtra2CompletedEventArgs> ExportaCampoExtra2Completed;

        public event System.EventHandler<ExportaCampoExtra3CompletedEventArgs> ExportaCampoExtra3Completed;

        public event System.EventHandler<ExportaCampoExtra4CompletedEventArgs> ExportaCampoExtra4Completed;

        public event System.EventHandler<ExportaInformacaoExtraCompletedEventArgs> ExportaInformacaoExtraCompleted;

        public event System.EventHandler<ExportaInformacaoNutricionalCompletedEventArgs> ExportaInformacaoNutricionalCompleted;

        public event System.EventHandler<ExportaDepartamentoCompletedEventArgs> ExportaDepartamentoCompleted;

        public event System.EventHandler<ExportaMensagensPromocionaisCompletedEventArgs> ExportaMensagensPromocionaisCompleted;

        public event System.EventHandler<ExportaFornecedorCompletedEventArgs> ExportaFornecedorCompleted;

        public event System.EventHandler<ExportaItemCompletedEventArgs> ExportaItemCompleted;

        public event System.EventHandler<ExportaConservacaoCompletedEventArgs> ExportaConservacaoCompleted;

        public event System.EventHandler<ExportaFracionadorCompletedEventArgs> ExportaFracionadorCompleted;

        public event System.EventHandler<ExportaTaraPreCompletedEventArgs> ExportaTaraPreCompleted;

        public event System.EventHandler<ExportaPercentualGlaciamentoCompletedEventArgs> ExportaPercentualGlaciamentoCompleted;

        public event System.EventHandler<ExportaPrecoPromocionalCompletedEventArgs> ExportaPrecoPromocionalCompleted;

        public event System.EventHandler<ExportaParametrosBalancaCompletedEventArgs> ExportaParametrosBalancaCompleted;

        public event System.EventHandler<ExportaBalancaCompletedEventArgs> ExportaBalancaCompleted;

        public event System.EventHandler<ExportaMidiasCompletedEventArgs> ExportaMidiasCompleted;

        public event System.EventHandler<ExportaMidiaCompletedEventArgs> ExportaMidiaCompleted;

        public event System.EventHandler<ExportaTecladoCompletedEventArgs> ExportaTecladoCompleted;

        public event System.EventHandler<ExportaConfiguracoesWizardCompletedEventArgs> ExportaConfiguracoesWizardCompleted;

        public event System.EventHandler<ExportaTextoGenericoCompletedEventArgs> ExportaTextoGenericoCompleted;

        public event System.EventHandler<ExportaImagemCompletedEventArgs> ExportaImagemCompleted;

        public event System.EventHandler<VerificaCargaAutomaticaCompletedEventArgs> VerificaCargaAutomaticaCompleted;

        public event System.EventHandler<SolicitaCargaNaBalancaCompletedEventArgs> SolicitaCargaNaBalancaCompleted;

        public event System.EventHandler<SolicitaCargaNaBalancaIICompletedEventArgs> SolicitaCargaNaBalancaIICompleted;

        public event System.EventHandler<AssociaItemBalancaCompletedEventArgs> AssociaItemBalancaCompleted;

        public string ObtemVersao() {
            return base.Channel.ObtemVersao();
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginObtemVersao(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginObtemVersao(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndObtemVersao(System.IAsyncResult result) {
            return base.Channel.EndObtemVersao(result);
        }
        
        private System.IAsyncResult OnBeginObtemVersao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginObtemVersao(callback, asyncState);
        }
        
        private object[] OnEndObtemVersao(System.IAsyncResult result) {
            string retVal = this.EndObtemVersao(result);
            return new object[] {
                    retVal};
        }
        
        private void OnObtemVersaoCompleted(object state) {
            if ((this.ObtemVersaoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ObtemVersaoCompleted(this, new ObtemVersaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ObtemVersaoAsync() {
            this.ObtemVersaoAsync(null);
        }
        
        public void ObtemVersaoAsync(object userState) {
            if ((this.onBeginObtemVersaoDelegate == null)) {
                this.onBeginObtemVersaoDelegate = new BeginOperationDelegate(this.OnBeginObtemVersao);
            }
            if ((this.onEndObtemVersaoDelegate == null)) {
                this.onEndObtemVersaoDelegate = new EndOperationDelegate(this.OnEndObtemVersao);
            }
            if ((this.onObtemVersaoCompletedDelegate == null)) {
                this.onObtemVersaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnObtemVersaoCompleted);
            }
            base.InvokeAsync(this.onBeginObtemVersaoDelegate, null, this.onEndObtemVersaoDelegate, this.onObtemVersaoCompletedDelegate, userState);
        }
        
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao) {
            return base.Channel.IniciaImportacao(loja, palavraChave, quantidadeDeArquivos, tipoDeImportacao);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginIniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIniciaImportacao(loja, palavraChave, quantidadeDeArquivos, tipoDeImportacao, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp EndIniciaImportacao(System.IAsyncResult result) {
            return base.Channel.EndIniciaImportacao(result);
        }
        
        private System.IAsyncResult OnBeginIniciaImportacao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int loja = ((int)(inValues[0]));
            string palavraChave = ((string)(inValues[1]));
            int quantidadeDeArquivos = ((int)(inValues[2]));
            int tipoDeImportacao = ((int)(inValues[3]));
            return this.BeginIniciaImportacao(loja, palavraChave, quantidadeDeArquivos, tipoDeImportacao, callback, asyncState);
        }
        
        private object[] OnEndIniciaImportacao(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp retVal = this.EndIniciaImportacao(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIniciaImportacaoCompleted(object state) {
            if ((this.IniciaImportacaoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.IniciaImportacaoCompleted(this, new IniciaImportacaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IniciaImportacaoAsync(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao) {
            this.IniciaImportacaoAsync(loja, palavraChave, quantidadeDeArquivos, tipoDeImportacao, null);
        }
        
        public void IniciaImportacaoAsync(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao, object userState) {
            if ((this.onBeginIniciaImportacaoDelegate == null)) {
                this.onBeginIniciaImportacaoDelegate = new BeginOperationDelegate(this.OnBeginIniciaImportacao);
            }
            if ((this.onEndIniciaImportacaoDelegate == null)) {
                this.onEndIniciaImportacaoDelegate = new EndOperationDelegate(this.OnEndIniciaImportacao);
            }
            if ((this.onIniciaImportacaoCompletedDelegate == null)) {
                this.onIniciaImportacaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIniciaImportacaoCompleted);
            }
            base.InvokeAsync(this.onBeginIniciaImportacaoDelegate, new object[] {
                        loja,
                        palavraChave,
                        quantidadeDeArquivos,
                        tipoDeImportacao}, this.onEndIniciaImportacaoDelegate, this.onIniciaImportacaoCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp FinalizaImportacao(int numeroDaImportacao) {
            return base.Channel.FinalizaImportacao(numeroDaImportacao);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFinalizaImportacao(int numeroDaImportacao, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFinalizaImportacao(numeroDaImportacao, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp EndFinalizaImportacao(System.IAsyncResult result) {
            return base.Channel.EndFinalizaImportacao(result);
        }
        
        private System.IAsyncResult OnBeginFinalizaImportacao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            return this.BeginFinalizaImportacao(numeroDaImportacao, callback, asyncState);
        }
        
        private object[] OnEndFinalizaImportacao(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp retVal = this.EndFinalizaImportacao(result);
            return new object[] {
                    retVal};
        }
        
        private void OnFinalizaImportacaoCompleted(object state) {
            if ((this.FinalizaImportacaoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.FinalizaImportacaoCompleted(this, new FinalizaImportacaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FinalizaImportacaoAsync(int numeroDaImportacao) {
            this.FinalizaImportacaoAsync(numeroDaImportacao, null);
        }
        
        public void FinalizaImportacaoAsync(int numeroDaImportacao, object userState) {
            if ((this.onBeginFinalizaImportacaoDelegate == null)) {
                this.onBeginFinalizaImportacaoDelegate = new BeginOperationDelegate(this.OnBeginFinalizaImportacao);
            }
            if ((this.onEndFinalizaImportacaoDelegate == null)) {
                this.onEndFinalizaImportacaoDelegate = new EndOperationDelegate(this.OnEndFinalizaImportacao);
            }
            if ((this.onFinalizaImportacaoCompletedDelegate == null)) {
                this.onFinalizaImportacaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFinalizaImportacaoCompleted);
            }
            base.InvokeAsync(this.onBeginFinalizaImportacaoDelegate, new object[] {
                        numeroDaImportacao}, this.onEndFinalizaImportacaoDelegate, this.onFinalizaImportacaoCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp CancelaImportacao(int numeroDaImportacao) {
            return base.Channel.CancelaImportacao(numeroDaImportacao);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancelaImportacao(int numeroDaImportacao, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancelaImportacao(numeroDaImportacao, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp EndCancelaImportacao(System.IAsyncResult result) {
            return base.Channel.EndCancelaImportacao(result);
        }
        
        private System.IAsyncResult OnBeginCancelaImportacao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            return this.BeginCancelaImportacao(numeroDaImportacao, callback, asyncState);
        }
        
        private object[] OnEndCancelaImportacao(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp retVal = this.EndCancelaImportacao(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCancelaImportacaoCompleted(object state) {
            if ((this.CancelaImportacaoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CancelaImportacaoCompleted(this, new CancelaImportacaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelaImportacaoAsync(int numeroDaImportacao) {
            this.CancelaImportacaoAsync(numeroDaImportacao, null);
        }
        
        public void CancelaImportacaoAsync(int numeroDaImportacao, object userState) {
            if ((this.onBeginCancelaImportacaoDelegate == null)) {
                this.onBeginCancelaImportacaoDelegate = new BeginOperationDelegate(this.OnBeginCancelaImportacao);
            }
            if ((this.onEndCancelaImportacaoDelegate == null)) {
                this.onEndCancelaImportacaoDelegate = new EndOperationDelegate(this.OnEndCancelaImportacao);
            }
            if ((this.onCancelaImportacaoCompletedDelegate == null)) {
                this.onCancelaImportacaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelaImportacaoCompleted);
            }
            base.InvokeAsync(this.onBeginCancelaImportacaoDelegate, new object[] {
                        numeroDaImportacao}, this.onEndCancelaImportacaoDelegate, this.onCancelaImportacaoCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra1(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1) {
            return base.Channel.ImportaCampoExtra1(numeroDaImportacao, campoExtra1);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaCampoExtra1(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaCampoExtra1(numeroDaImportacao, campoExtra1, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra1(System.IAsyncResult result) {
            return base.Channel.EndImportaCampoExtra1(result);
        }
        
        private System.IAsyncResult OnBeginImportaCampoExtra1(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1 = ((Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[])(inValues[1]));
            return this.BeginImportaCampoExtra1(numeroDaImportacao, campoExtra1, callback, asyncState);
        }
        
        private object[] OnEndImportaCampoExtra1(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaCampoExtra1(result);
            return new object[] {
                    retVal};
        }
        
        private void OnImportaCampoExtra1Completed(object state) {
            if ((this.ImportaCampoExtra1Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportaCampoExtra1Completed(this, new ImportaCampoExtra1CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaCampoExtra1Async(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1) {
            this.ImportaCampoExtra1Async(numeroDaImportacao, campoExtra1, null);
        }
        
        public void ImportaCampoExtra1Async(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1, object userState) {
            if ((this.onBeginImportaCampoExtra1Delegate == null)) {
                this.onBeginImportaCampoExtra1Delegate = new BeginOperationDelegate(this.OnBeginImportaCampoExtra1);
            }
            if ((this.onEndImportaCampoExtra1Delegate == null)) {
                this.onEndImportaCampoExtra1Delegate = new EndOperationDelegate(this.OnEndImportaCampoExtra1);
            }
            if ((this.onImportaCampoExtra1CompletedDelegate == null)) {
                this.onImportaCampoExtra1CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaCampoExtra1Completed);
            }
            base.InvokeAsync(this.onBeginImportaCampoExtra1Delegate, new object[] {
                        numeroDaImportacao,
                        campoExtra1}, this.onEndImportaCampoExtra1Delegate, this.onImportaCampoExtra1CompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra2(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2) {
            return base.Channel.ImportaCampoExtra2(numeroDaImportacao, campoExtra2);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaCampoExtra2(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaCampoExtra2(numeroDaImportacao, campoExtra2, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra2(System.IAsyncResult result) {
            return base.Channel.EndImportaCampoExtra2(result);
        }
        
        private System.IAsyncResult OnBeginImportaCampoExtra2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2 = ((Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[])(inValues[1]));
            return this.BeginImportaCampoExtra2(numeroDaImportacao, campoExtra2, callback, asyncState);
        }
        
        private object[] OnEndImportaCampoExtra2(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaCampoExtra2(result);
            return new object[] {
                    retVal};
        }
        
        private void OnImportaCampoExtra2Completed(object state) {
            if ((this.ImportaCampoExtra2Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportaCampoExtra2Completed(this, new ImportaCampoExtra2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaCampoExtra2Async(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2) {
            this.ImportaCampoExtra2Async(numeroDaImportacao, campoExtra2, null);
        }
        
        public void ImportaCampoExtra2Async(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2, object userState) {
            if ((this.onBeginImportaCampoExtra2Delegate == null)) {
                this.onBeginImportaCampoExtra2Delegate = new BeginOperationDelegate(this.OnBeginImportaCampoExtra2);
            }
            if ((this.onEndImportaCampoExtra2Delegate == null)) {
                this.onEndImportaCampoExtra2Delegate = new EndOperationDelegate(this.OnEndImportaCampoExtra2);
            }
            if ((this.onImportaCampoExtra2CompletedDelegate == null)) {
                this.onImportaCampoExtra2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaCampoExtra2Completed);
            }
            base.InvokeAsync(this.onBeginImportaCampoExtra2Delegate, new object[] {
                        numeroDaImportacao,
                        campoExtra2}, this.onEndImportaCampoExtra2Delegate, this.onImportaCampoExtra2CompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra3(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3) {
            return base.Channel.ImportaCampoExtra3(numeroDaImportacao, campoExtra3);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaCampoExtra3(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaCampoExtra3(numeroDaImportacao, campoExtra3, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra3(System.IAsyncResult result) {
            return base.Channel.EndImportaCampoExtra3(result);
        }
        
        private System.IAsyncResult OnBeginImportaCampoExtra3(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3 = ((Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[])(inValues[1]));
            return this.BeginImportaCampoExtra3(numeroDaImportacao, campoExtra3, callback, asyncState);
        }
        
        private object[] OnEndImportaCampoExtra3(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaCampoExtra3(result);
            return new object[] {
                    retVal};
        }
        
        private void OnImportaCampoExtra3Completed(object state) {
            if ((this.ImportaCampoExtra3Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportaCampoExtra3Completed(this, new ImportaCampoExtra3CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaCampoExtra3Async(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3) {
            this.ImportaCampoExtra3Async(numeroDaImportacao, campoExtra3, null);
        }
        
        public void ImportaCampoExtra3Async(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3, object userState) {
            if ((this.onBeginImportaCampoExtra3Delegate == null)) {
                this.onBeginImportaCampoExtra3Delegate = new BeginOperationDelegate(this.OnBeginImportaCampoExtra3);
            }
            if ((this.onEndImportaCampoExtra3Delegate == null)) {
                this.onEndImportaCampoExtra3Delegate = new EndOperationDelegate(this.OnEndImportaCampoExtra3);
            }
            if ((this.onImportaCampoExtra3CompletedDelegate == null)) {
                this.onImportaCampoExtra3CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaCampoExtra3Completed);
            }
            base.InvokeAsync(this.onBeginImportaCampoExtra3Delegate, new object[] {
                        numeroDaImportacao,
                        campoExtra3}, this.onEndImportaCampoExtra3Delegate, this.onImportaCampoExtra3CompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra4(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4) {
            return base.Channel.ImportaCampoExtra4(numeroDaImportacao, campoExtra4);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaCampoExtra4(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaCampoExtra4(numeroDaImportacao, campoExtra4, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra4(System.IAsyncResult result) {
            return base.Channel.EndImportaCampoExtra4(result);
        }
        
        private System.IAsyncResult OnBeginImportaCampoExtra4(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4 = ((Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[])(inValues[1]));
            return this.BeginImportaCampoExtra4(numeroDaImportacao, campoExtra4, callback, asyncState);
        }
        
        private object[] OnEndImportaCampoExtra4(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaCampoExtra4(result);
            return new object[] {
                    retVal};
        }
        
        private void OnImportaCampoExtra4Completed(object state) {
            if ((this.ImportaCampoExtra4Completed != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ImportaCampoExtra4Completed(this, new ImportaCampoExtra4CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaCampoExtra4Async(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4) {
            this.ImportaCampoExtra4Async(numeroDaImportacao, campoExtra4, null);
        }
        
        public void ImportaCampoExtra4Async(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4, object userState) {
            if ((this.onBeginImportaCampoExtra4Delegate == null)) {
                this.onBeginImportaCampoExtra4Delegate = new BeginOperationDelegate(this.OnBeginImportaCampoExtra4);
            }
            if ((this.onEndImportaCampoExtra4Delegate == null)) {
                this.onEndImportaCampoExtra4Delegate = new EndOperationDelegate(this.OnEndImportaCampoExtra4);
            }
            if ((this.onImportaCampoExtra4CompletedDelegate == null)) {
                this.onImportaCampoExtra4CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaCampoExtra4Completed);
            }
            base.InvokeAsync(this.onBeginImportaCampoExtra4Delegate, new object[] {
                        numeroDaImportacao,
                        campoExtra4}, this.onEndImportaCampoExtra4Delegate, this.onImportaCampoExtra4CompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaInformacaoExtra(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra) {
            return base.Channel.ImportaInformacaoExtra(numeroDaImportacao, informacaoExtra);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaInformacaoExtra(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaInformacaoExtra(numeroDaImportacao, informacaoExtra, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaInformacaoExtra(System.IAsyncResult result) {
            return base.Channel.EndImportaInformacaoExtra(result);
        }
        
        private System.IAsyncResult OnBeginImportaInformacaoExtra(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra = ((Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[])(inValues[1]));
            return this.BeginImportaInformacaoExtra(numeroDaImportacao, informacaoExtra, callback, asyncState);
        }
        
        private object[] OnEndImportaInformacaoExtra(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaInformacaoExtra(result);
            return new object[] {
                    retVal};
        }
    }
}
