namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {

        public void ConsultaItemAsync(string palavraChave, int loja, int codItem, object userState) {
            if ((this.onBeginConsultaItemDelegate == null)) {
                this.onBeginConsultaItemDelegate = new BeginOperationDelegate(this.OnBeginConsultaItem);
            }
            if ((this.onEndConsultaItemDelegate == null)) {
                this.onEndConsultaItemDelegate = new EndOperationDelegate(this.OnEndConsultaItem);
            }
            if ((this.onConsultaItemCompletedDelegate == null)) {
                this.onConsultaItemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnConsultaItemCompleted);
            }
            base.InvokeAsync(this.onBeginConsultaItemDelegate, new object[] {
                        palavraChave,
                        loja,
                        codItem}, this.onEndConsultaItemDelegate, this.onConsultaItemCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaLogsAlerta(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[] log, string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao) {
            return base.Channel.ExportaLogsAlerta(out log, palavraChave, intervaloInicial, intervaloFinal, tipoLogExportacao);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaLogsAlerta(string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaLogsAlerta(palavraChave, intervaloInicial, intervaloFinal, tipoLogExportacao, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaLogsAlerta(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[] log, System.IAsyncResult result) {
            return base.Channel.EndExportaLogsAlerta(out log, result);
        }

        private System.IAsyncResult OnBeginExportaLogsAlerta(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            System.DateTime intervaloInicial = ((System.DateTime)(inValues[1]));
            System.DateTime intervaloFinal = ((System.DateTime)(inValues[2]));
            int tipoLogExportacao = ((int)(inValues[3]));
            return this.BeginExportaLogsAlerta(palavraChave, intervaloInicial, intervaloFinal, tipoLogExportacao, callback, asyncState);
        }

        private object[] OnEndExportaLogsAlerta(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[] log = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaLogsAlerta(out log, result);
            return new object[] {
                    log,
                    _result};
        }

        private void OnExportaLogsAlertaCompleted(object state) {
            if ((this.ExportaLogsAlertaCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaLogsAlertaCompleted(this, new ExportaLogsAlertaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaLogsAlertaAsync(string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao) {
            this.ExportaLogsAlertaAsync(palavraChave, intervaloInicial, intervaloFinal, tipoLogExportacao, null);
        }

        public void ExportaLogsAlertaAsync(string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao, object userState) {
            if ((this.onBeginExportaLogsAlertaDelegate == null)) {
                this.onBeginExportaLogsAlertaDelegate = new BeginOperationDelegate(this.OnBeginExportaLogsAlerta);
            }
            if ((this.onEndExportaLogsAlertaDelegate == null)) {
                this.onEndExportaLogsAlertaDelegate = new EndOperationDelegate(this.OnEndExportaLogsAlerta);
            }
            if ((this.onExportaLogsAlertaCompletedDelegate == null)) {
                this.onExportaLogsAlertaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaLogsAlertaCompleted);
            }
            base.InvokeAsync(this.onBeginExportaLogsAlertaDelegate, new object[] {
                        palavraChave,
                        intervaloInicial,
                        intervaloFinal,
                        tipoLogExportacao}, this.onEndExportaLogsAlertaDelegate, this.onExportaLogsAlertaCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaComunicacoesPendentes(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, string palavraChave, int loja) {
            return base.Channel.ExportaComunicacoesPendentes(out comunicacoes, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaComunicacoesPendentes(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaComunicacoesPendentes(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaComunicacoesPendentes(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, System.IAsyncResult result) {
            return base.Channel.EndExportaComunicacoesPendentes(out comunicacoes, result);
        }

        private System.IAsyncResult OnBeginExportaComunicacoesPendentes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaComunicacoesPendentes(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaComunicacoesPendentes(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaComunicacoesPendentes(out comunicacoes, result);
            return new object[] {
                    comunicacoes,
                    _result};
        }

        private void OnExportaComunicacoesPendentesCompleted(object state) {
            if ((this.ExportaComunicacoesPendentesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaComunicacoesPendentesCompleted(this, new ExportaComunicacoesPendentesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaComunicacoesPendentesAsync(string palavraChave, int loja) {
            this.ExportaComunicacoesPendentesAsync(palavraChave, loja, null);
        }

        public void ExportaComunicacoesPendentesAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaComunicacoesPendentesDelegate == null)) {
                this.onBeginExportaComunicacoesPendentesDelegate = new BeginOperationDelegate(this.OnBeginExportaComunicacoesPendentes);
            }
            if ((this.onEndExportaComunicacoesPendentesDelegate == null)) {
                this.onEndExportaComunicacoesPendentesDelegate = new EndOperationDelegate(this.OnEndExportaComunicacoesPendentes);
            }
            if ((this.onExportaComunicacoesPendentesCompletedDelegate == null)) {
                this.onExportaComunicacoesPendentesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaComunicacoesPendentesCompleted);
            }
            base.InvokeAsync(this.onBeginExportaComunicacoesPendentesDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaComunicacoesPendentesDelegate, this.onExportaComunicacoesPendentesCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaComunicacoesEmExecucao(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, string palavraChave, int loja) {
            return base.Channel.ExportaComunicacoesEmExecucao(out comunicacoes, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaComunicacoesEmExecucao(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaComunicacoesEmExecucao(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaComunicacoesEmExecucao(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, System.IAsyncResult result) {
            return base.Channel.EndExportaComunicacoesEmExecucao(out comunicacoes, result);
        }

        private System.IAsyncResult OnBeginExportaComunicacoesEmExecucao(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaComunicacoesEmExecucao(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaComunicacoesEmExecucao(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaComunicacoesEmExecucao(out comunicacoes, result);
            return new object[] {
                    comunicacoes,
                    _result};
        }

        private void OnExportaComunicacoesEmExecucaoCompleted(object state) {
            if ((this.ExportaComunicacoesEmExecucaoCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaComunicacoesEmExecucaoCompleted(this, new ExportaComunicacoesEmExecucaoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaComunicacoesEmExecucaoAsync(string palavraChave, int loja) {
            this.ExportaComunicacoesEmExecucaoAsync(palavraChave, loja, null);
        }

        public void ExportaComunicacoesEmExecucaoAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaComunicacoesEmExecucaoDelegate == null)) {
                this.onBeginExportaComunicacoesEmExecucaoDelegate = new BeginOperationDelegate(this.OnBeginExportaComunicacoesEmExecucao);
            }
            if ((this.onEndExportaComunicacoesEmExecucaoDelegate == null)) {
                this.onEndExportaComunicacoesEmExecucaoDelegate = new EndOperationDelegate(this.OnEndExportaComunicacoesEmExecucao);
            }
            if ((this.onExportaComunicacoesEmExecucaoCompletedDelegate == null)) {
                this.onExportaComunicacoesEmExecucaoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaComunicacoesEmExecucaoCompleted);
            }
            base.InvokeAsync(this.onBeginExportaComunicacoesEmExecucaoDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaComunicacoesEmExecucaoDelegate, this.onExportaComunicacoesEmExecucaoCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaStatusServicos(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[] servicos, string palavraChave, int loja) {
            return base.Channel.ExportaStatusServicos(out servicos, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaStatusServicos(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaStatusServicos(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaStatusServicos(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[] servicos, System.IAsyncResult result) {
            return base.Channel.EndExportaStatusServicos(out servicos, result);
        }

        private System.IAsyncResult OnBeginExportaStatusServicos(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaStatusServicos(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaStatusServicos(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[] servicos = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaStatusServicos(out servicos, result);
            return new object[] {
                    servicos,
                    _result};
        }

        private void OnExportaStatusServicosCompleted(object state) {
            if ((this.ExportaStatusServicosCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaStatusServicosCompleted(this, new ExportaStatusServicosCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaStatusServicosAsync(string palavraChave, int loja) {
            this.ExportaStatusServicosAsync(palavraChave, loja, null);
        }

        public void ExportaStatusServicosAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaStatusServicosDelegate == null)) {
                this.onBeginExportaStatusServicosDelegate = new BeginOperationDelegate(this.OnBeginExportaStatusServicos);
            }
            if ((this.onEndExportaStatusServicosDelegate == null)) {
                this.onEndExportaStatusServicosDelegate = new EndOperationDelegate(this.OnEndExportaStatusServicos);
            }
            if ((this.onExportaStatusServicosCompletedDelegate == null)) {
                this.onExportaStatusServicosCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaStatusServicosCompleted);
            }
            base.InvokeAsync(this.onBeginExportaStatusServicosDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaStatusServicosDelegate, this.onExportaStatusServicosCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaDetalhesBalancas(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[] detalhesDaBalanca, string palavraChave, int loja) {
            return base.Channel.ExportaDetalhesBalancas(out detalhesDaBalanca, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaDetalhesBalancas(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaDetalhesBalancas(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaDetalhesBalancas(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[] detalhesDaBalanca, System.IAsyncResult result) {
            return base.Channel.EndExportaDetalhesBalancas(out detalhesDaBalanca, result);
        }

        private System.IAsyncResult OnBeginExportaDetalhesBalancas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaDetalhesBalancas(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaDetalhesBalancas(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[] detalhesDaBalanca = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaDetalhesBalancas(out detalhesDaBalanca, result);
            return new object[] {
                    detalhesDaBalanca,
                    _result};
        }

        private void OnExportaDetalhesBalancasCompleted(object state) {
            if ((this.ExportaDetalhesBalancasCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaDetalhesBalancasCompleted(this, new ExportaDetalhesBalancasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaDetalhesBalancasAsync(string palavraChave, int loja) {
            this.ExportaDetalhesBalancasAsync(palavraChave, loja, null);
        }

        public void ExportaDetalhesBalancasAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaDetalhesBalancasDelegate == null)) {
                this.onBeginExportaDetalhesBalancasDelegate = new BeginOperationDelegate(this.OnBeginExportaDetalhesBalancas);
            }
            if ((this.onEndExportaDetalhesBalancasDelegate == null)) {
                this.onEndExportaDetalhesBalancasDelegate = new EndOperationDelegate(this.OnEndExportaDetalhesBalancas);
            }
            if ((this.onExportaDetalhesBalancasCompletedDelegate == null)) {
                this.onExportaDetalhesBalancasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaDetalhesBalancasCompleted);
            }
            base.InvokeAsync(this.onBeginExportaDetalhesBalancasDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaDetalhesBalancasDelegate, this.onExportaDetalhesBalancasCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaConfiguracaoMGV(out System.Data.DataSet ds, string palavraChave, int loja) {
            return base.Channel.ExportaConfiguracaoMGV(out ds, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaConfiguracaoMGV(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaConfiguracaoMGV(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaConfiguracaoMGV(out System.Data.DataSet ds, System.IAsyncResult result) {
            return base.Channel.EndExportaConfiguracaoMGV(out ds, result);
        }

        private System.IAsyncResult OnBeginExportaConfiguracaoMGV(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaConfiguracaoMGV(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaConfiguracaoMGV(System.IAsyncResult result) {
            System.Data.DataSet ds = this.GetDefaultValueForInitialization<System.Data.DataSet>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaConfiguracaoMGV(out ds, result);
            return new object[] {
                    ds,
                    _result};
        }

        private void OnExportaConfiguracaoMGVCompleted(object state) {
            if ((this.ExportaConfiguracaoMGVCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaConfiguracaoMGVCompleted(this, new ExportaConfiguracaoMGVCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaConfiguracaoMGVAsync(string palavraChave, int loja) {
            this.ExportaConfiguracaoMGVAsync(palavraChave, loja, null);
        }

        public void ExportaConfiguracaoMGVAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaConfiguracaoMGVDelegate == null)) {
                this.onBeginExportaConfiguracaoMGVDelegate = new BeginOperationDelegate(this.OnBeginExportaConfiguracaoMGV);
            }
            if ((this.onEndExportaConfiguracaoMGVDelegate == null)) {
                this.onEndExportaConfiguracaoMGVDelegate = new EndOperationDelegate(this.OnEndExportaConfiguracaoMGV);
            }
            if ((this.onExportaConfiguracaoMGVCompletedDelegate == null)) {
                this.onExportaConfiguracaoMGVCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaConfiguracaoMGVCompleted);
            }
            base.InvokeAsync(this.onBeginExportaConfiguracaoMGVDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaConfiguracaoMGVDelegate, this.onExportaConfiguracaoMGVCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaOperadores(out Alnolor.MGV6.Comuns.TOs.OperadorTO[] Operadores, string palavraChave, int loja) {
            return base.Channel.ExportaOperadores(out Operadores, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaOperadores(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaOperadores(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaOperadores(out Alnolor.MGV6.Comuns.TOs.OperadorTO[] Operadores, System.IAsyncResult result) {
            return base.Channel.EndExportaOperadores(out Operadores, result);
        }

        private System.IAsyncResult OnBeginExportaOperadores(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaOperadores(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaOperadores(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.OperadorTO[] Operadores = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.OperadorTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaOperadores(out Operadores, result);
            return new object[] {
                    Operadores,
                    _result};
        }

        private void OnExportaOperadoresCompleted(object state) {
            if ((this.ExportaOperadoresCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaOperadoresCompleted(this, new ExportaOperadoresCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaOperadoresAsync(string palavraChave, int loja) {
            this.ExportaOperadoresAsync(palavraChave, loja, null);
        }

        public void ExportaOperadoresAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaOperadoresDelegate == null)) {
                this.onBeginExportaOperadoresDelegate = new BeginOperationDelegate(this.OnBeginExportaOperadores);
            }
            if ((this.onEndExportaOperadoresDelegate == null)) {
                this.onEndExportaOperadoresDelegate = new EndOperationDelegate(this.OnEndExportaOperadores);
            }
            if ((this.onExportaOperadoresCompletedDelegate == null)) {
                this.onExportaOperadoresCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaOperadoresCompleted);
            }
            base.InvokeAsync(this.onBeginExportaOperadoresDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaOperadoresDelegate, this.onExportaOperadoresCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaGestaoValidade(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, string palavraChave, int loja) {
            return base.Channel.ExportaGestaoValidade(out transacoesPendentes, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaGestaoValidade(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaGestaoValidade(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaGestaoValidade(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, System.IAsyncResult result) {
            return base.Channel.EndExportaGestaoValidade(out transacoesPendentes, result);
        }

        private System.IAsyncResult OnBeginExportaGestaoValidade(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaGestaoValidade(palavraChave, loja, callback, asyncState);
        }

        private object[] OnEndExportaGestaoValidade(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes = this.GetDefaultValueForInitialization<Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[]>();
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp _result = this.EndExportaGestaoValidade(out transacoesPendentes, result);
            return new object[] {
                    transacoesPendentes,
                    _result};
        }

        private void OnExportaGestaoValidadeCompleted(object state) {
            if ((this.ExportaGestaoValidadeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ExportaGestaoValidadeCompleted(this, new ExportaGestaoValidadeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void ExportaGestaoValidadeAsync(string palavraChave, int loja) {
            this.ExportaGestaoValidadeAsync(palavraChave, loja, null);
        }

        public void ExportaGestaoValidadeAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaGestaoValidadeDelegate == null)) {
                this.onBeginExportaGestaoValidadeDelegate = new BeginOperationDelegate(this.OnBeginExportaGestaoValidade);
            }
            if ((this.onEndExportaGestaoValidadeDelegate == null)) {
                this.onEndExportaGestaoValidadeDelegate = new EndOperationDelegate(this.OnEndExportaGestaoValidade);
            }
            if ((this.onExportaGestaoValidadeCompletedDelegate == null)) {
                this.onExportaGestaoValidadeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaGestaoValidadeCompleted);
            }
            base.InvokeAsync(this.onBeginExportaGestaoValidadeDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaGestaoValidadeDelegate, this.onExportaGestaoValidadeCompletedDelegate, userState);
        }

        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTransacoesOperador(out Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[] transacoesOperador, string palavraChave, int loja) {
            return base.Channel.ExportaTransacoesOperador(out transacoesOperador, palavraChave, loja);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaTransacoesOperador(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaTransacoesOperador(palavraChave, loja, callback, asyncState);
        }

        /// <remarks/>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTransacoesOperador(out Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[] transacoesOperador, System.IAsyncResult result) {
            return base.Channel.EndExportaTransacoesOperador(out transacoesOperador, result);
        }
    }
}
