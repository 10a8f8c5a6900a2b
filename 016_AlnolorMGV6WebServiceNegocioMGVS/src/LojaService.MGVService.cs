/*
 * Client proxy that forwards the IMGVService contract over a WCF channel, where most operations
 * take a key string and a store number and return a status value with their data in out
 * parameters. Each operation comes in up to three shapes: a synchronous method and a Begin/End
 * pair that call base.Channel directly, and an event-based XAsync method built on
 * ClientBase.InvokeAsync. On the event-based path, XAsync packs the arguments into an object
 * array, OnBeginX unpacks them and calls BeginX, OnEndX calls EndX and packs the out value and
 * return value into a result array, and OnXCompleted raises the XCompleted event with that array.
 * The begin, end and completion delegates are kept in per-operation fields, so one client instance
 * builds them once and reuses them.
 */
namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        
        /// <summary>
        /// Finishes a call started by BeginExportaParametrosBalanca; result must be the
        /// IAsyncResult that Begin returned. Both the out array and the return value are only known
        /// once the reply has arrived, and any fault or communication error from the call is thrown
        /// from here rather than from Begin. The EditorBrowsable Advanced attribute only changes
        /// how editors list the member, not how it runs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaParametrosBalanca(out Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] parametrosBalanca, System.IAsyncResult result) {
            // The channel fills parametrosBalanca from the reply, so the caller's array is never
            // read on the way in.
            return base.Channel.EndExportaParametrosBalanca(out parametrosBalanca, result);
        }
        
        /// <summary>
        /// Used only as the BeginOperationDelegate handed to InvokeAsync; inValues is the array
        /// built in ExportaParametrosBalancaAsync, so its order must stay key string first, then
        /// store number.
        /// </summary>
        private System.IAsyncResult OnBeginExportaParametrosBalanca(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // The explicit casts throw InvalidCastException if the array order and these positions
            // ever drift apart, because index 1 is unboxed straight to int.
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            // Goes through this class's public Begin method rather than the channel, so both async
            // paths share the same entry point.
            return this.BeginExportaParametrosBalanca(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Used as the EndOperationDelegate; InvokeAsync calls it once the Begin call completes,
        /// and anything it throws ends up in the completed event's Error instead of reaching the
        /// caller.
        /// </summary>
        private object[] OnEndExportaParametrosBalanca(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] parametrosBalanca;
            // The out parameter must be read here, because the result array is the only way it
            // reaches the completed event.
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaParametrosBalanca(out parametrosBalanca, result);
            // Order is out value first, return status second; the event-args type receives this
            // array as its results, so swapping the two would hand callers the wrong objects.
            return new object[] {
                    parametrosBalanca,
                    retorno};
        }
        
        /// <summary>
        /// Used as the SendOrPostCallback; InvokeAsync posts it through the asynchronous operation
        /// it created, so it runs on the synchronization context current when
        /// ExportaParametrosBalancaAsync was called, such as a UI thread, when there is one.
        /// </summary>
        private void OnExportaParametrosBalancaCompleted(object state) {
            // With no subscriber attached, the results, including any error, are dropped without
            // notice.
            if ((this.ExportaParametrosBalancaCompleted != null)) {
                // state is always the InvokeAsyncCompletedEventArgs built by InvokeAsync, carrying
                // the result array, error, cancel flag and user state.
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // On failure e.Results is not filled, so handlers should check Error before
                // reading results from the event args.
                this.ExportaParametrosBalancaCompleted(this, new ExportaParametrosBalancaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload passing a null user state, so completions from several calls made
        /// this way cannot be told apart by UserState.
        /// </summary>
        public void ExportaParametrosBalancaAsync(string palavraChave, int loja) {
            this.ExportaParametrosBalancaAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Starts the call without blocking and reports the outcome only through
        /// ExportaParametrosBalancaCompleted; userState comes back unchanged as UserState in that
        /// event.
        /// </summary>
        public void ExportaParametrosBalancaAsync(string palavraChave, int loja, object userState) {
            // Delegates are created on first use and kept in fields, so later calls on the same
            // client reuse them instead of allocating new ones.
            if ((this.onBeginExportaParametrosBalancaDelegate == null)) {
                this.onBeginExportaParametrosBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaParametrosBalanca);
            }
            if ((this.onEndExportaParametrosBalancaDelegate == null)) {
                this.onEndExportaParametrosBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaParametrosBalanca);
            }
            // The completion callback is a SendOrPostCallback because it is posted back to the
            // captured context instead of being called directly.
            if ((this.onExportaParametrosBalancaCompletedDelegate == null)) {
                this.onExportaParametrosBalancaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaParametrosBalancaCompleted);
            }
            // The argument array order here defines the indexes OnBeginExportaParametrosBalanca
            // reads, so the two must change together.
            base.InvokeAsync(this.onBeginExportaParametrosBalancaDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaParametrosBalancaDelegate, this.onExportaParametrosBalancaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous form: blocks the calling thread until the service replies, then returns the
        /// status and fills balancas from the same reply.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaBalanca(out Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, string palavraChave, int loja) {
            return base.Channel.ExportaBalanca(out balancas, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts the scale export without blocking; callback fires when the reply is in, and
        /// EndExportaBalanca must then be called with the returned IAsyncResult to collect the
        /// data.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaBalanca(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaBalanca(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Retrieves the status and the balancas array for a finished call; errors raised by the
        /// call surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaBalanca(out Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, System.IAsyncResult result) {
            return base.Channel.EndExportaBalanca(out balancas, result);
        }
        
        /// <summary>
        /// Unpacks the array built in ExportaBalancaAsync: index 0 is the key string and index 1
        /// the store number, for example {"k", 3} gives palavraChave "k" and loja 3.
        /// </summary>
        private System.IAsyncResult OnBeginExportaBalanca(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaBalanca(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Called by InvokeAsync after completion; it turns the out parameter and the return value
        /// into the two-element array that ExportaBalancaCompletedEventArgs receives.
        /// </summary>
        private object[] OnEndExportaBalanca(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaBalanca(out balancas, result);
            return new object[] {
                    balancas,
                    retorno};
        }
        
        /// <summary>
        /// Runs on the context captured by ExportaBalancaAsync and forwards result, error, cancel
        /// flag and user state to the event's subscribers.
        /// </summary>
        private void OnExportaBalancaCompleted(object state) {
            if ((this.ExportaBalancaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaBalancaCompleted(this, new ExportaBalancaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the three-argument overload with a null userState.
        /// </summary>
        public void ExportaBalancaAsync(string palavraChave, int loja) {
            this.ExportaBalancaAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based start of the scale export; the result arrives only through
        /// ExportaBalancaCompleted.
        /// </summary>
        public void ExportaBalancaAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaBalancaDelegate == null)) {
                this.onBeginExportaBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaBalanca);
            }
            if ((this.onEndExportaBalancaDelegate == null)) {
                this.onEndExportaBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaBalanca);
            }
            if ((this.onExportaBalancaCompletedDelegate == null)) {
                this.onExportaBalancaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaBalancaCompleted);
            }
            // Arguments go in as key string then store number, matching the indexes
            // OnBeginExportaBalanca reads.
            base.InvokeAsync(this.onBeginExportaBalancaDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaBalancaDelegate, this.onExportaBalancaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call that returns only the media codes as an int array; the media themselves
        /// are fetched one at a time by ExportaMidia using a code.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaMidias(out int[] codigosDasMidias, string palavraChave, int loja) {
            return base.Channel.ExportaMidias(out codigosDasMidias, palavraChave, loja);
        }
        
        /// <summary>
        /// Begin half of the media-code export; EndExportaMidias must be called with the returned
        /// IAsyncResult to get the codes.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaMidias(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaMidias(palavraChave, loja, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaMidias(out int[] codigosDasMidias, System.IAsyncResult result) {
            return base.Channel.EndExportaMidias(out codigosDasMidias, result);
        }
        
        /// <summary>
        /// Rebuilds the typed arguments from ExportaMidiasAsync's array; positions 0 and 1 must
        /// stay string and int.
        /// </summary>
        private System.IAsyncResult OnBeginExportaMidias(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaMidias(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// The int array from the out parameter is boxed into the result array ahead of the status
        /// value.
        /// </summary>
        private object[] OnEndExportaMidias(System.IAsyncResult result) {
            int[] codigosDasMidias;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaMidias(out codigosDasMidias, result);
            return new object[] {
                    codigosDasMidias,
                    retorno};
        }
        
        /// <summary>
        /// Skips all work when nobody subscribed to ExportaMidiasCompleted.
        /// </summary>
        private void OnExportaMidiasCompleted(object state) {
            if ((this.ExportaMidiasCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaMidiasCompleted(this, new ExportaMidiasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaMidiasAsync(string palavraChave, int loja) {
            this.ExportaMidiasAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Starts the media-code export through InvokeAsync, reusing the cached delegates after the
        /// first call.
        /// </summary>
        public void ExportaMidiasAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaMidiasDelegate == null)) {
                this.onBeginExportaMidiasDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaMidias);
            }
            if ((this.onEndExportaMidiasDelegate == null)) {
                this.onEndExportaMidiasDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaMidias);
            }
            if ((this.onExportaMidiasCompletedDelegate == null)) {
                this.onExportaMidiasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaMidiasCompleted);
            }
            base.InvokeAsync(this.onBeginExportaMidiasDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaMidiasDelegate, this.onExportaMidiasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Differs from the other exports by taking an extra codigo and returning a single MidiaTO
        /// instead of an array; the codes come from ExportaMidias.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaMidia(out Alnolor.MGV6.Comuns.TOs.MidiaTO midia, string palavraChave, int loja, int codigo) {
            return base.Channel.ExportaMidia(out midia, palavraChave, loja, codigo);
        }
        
        /// <summary>
        /// Begin half of the single-media export, passing codigo along with key and store.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaMidia(string palavraChave, int loja, int codigo, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaMidia(palavraChave, loja, codigo, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaMidia(out Alnolor.MGV6.Comuns.TOs.MidiaTO midia, System.IAsyncResult result) {
            return base.Channel.EndExportaMidia(out midia, result);
        }
        
        /// <summary>
        /// Reads three values from the array built in ExportaMidiaAsync; codigo sits at index 2,
        /// after the key and store number.
        /// </summary>
        private System.IAsyncResult OnBeginExportaMidia(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            // Unboxed to int like loja, so the array must hold a boxed int at this position.
            int codigo = ((int)(inValues[2]));
            return this.BeginExportaMidia(palavraChave, loja, codigo, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the single MidiaTO and the status into a two-element result array, same shape as
        /// the other exports.
        /// </summary>
        private object[] OnEndExportaMidia(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.MidiaTO midia;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaMidia(out midia, result);
            return new object[] {
                    midia,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaMidiaCompleted with the InvokeAsync results, on the context captured at
        /// the start of the call.
        /// </summary>
        private void OnExportaMidiaCompleted(object state) {
            if ((this.ExportaMidiaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaMidiaCompleted(this, new ExportaMidiaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload of the single-media async call.
        /// </summary>
        public void ExportaMidiaAsync(string palavraChave, int loja, int codigo) {
            this.ExportaMidiaAsync(palavraChave, loja, codigo, null);
        }
        
        /// <summary>
        /// Event-based fetch of one media item; the delegates are built on first use, as for the
        /// other operations.
        /// </summary>
        public void ExportaMidiaAsync(string palavraChave, int loja, int codigo, object userState) {
            if ((this.onBeginExportaMidiaDelegate == null)) {
                this.onBeginExportaMidiaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaMidia);
            }
            if ((this.onEndExportaMidiaDelegate == null)) {
                this.onEndExportaMidiaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaMidia);
            }
            if ((this.onExportaMidiaCompletedDelegate == null)) {
                this.onExportaMidiaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaMidiaCompleted);
            }
            // Three arguments go in here, in the order key, store, code, matching
            // OnBeginExportaMidia.
            base.InvokeAsync(this.onBeginExportaMidiaDelegate, new object[] {
                        palavraChave,
                        loja,
                        codigo}, this.onEndExportaMidiaDelegate, this.onExportaMidiaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The keyboard data comes back as TecladoTO items from the MGV7 namespace, while the
        /// status type stays the MGV6 one used by the other exports.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTeclado(out Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, string palavraChave, int loja) {
            return base.Channel.ExportaTeclado(out teclados, palavraChave, loja);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaTeclado(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaTeclado(palavraChave, loja, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTeclado(out Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, System.IAsyncResult result) {
            return base.Channel.EndExportaTeclado(out teclados, result);
        }
        
        /// <summary>
        /// Unpacks key and store number from the array built in ExportaTecladoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExportaTeclado(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaTeclado(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// The TecladoTO array goes first in the result array, followed by the status.
        /// </summary>
        private object[] OnEndExportaTeclado(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaTeclado(out teclados, result);
            return new object[] {
                    teclados,
                    retorno};
        }
        
        /// <summary>
        /// Converts InvokeAsync's completion state into ExportaTecladoCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnExportaTecladoCompleted(object state) {
            if ((this.ExportaTecladoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaTecladoCompleted(this, new ExportaTecladoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaTecladoAsync(string palavraChave, int loja) {
            this.ExportaTecladoAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Starts the keyboard export without blocking; results arrive only through
        /// ExportaTecladoCompleted.
        /// </summary>
        public void ExportaTecladoAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaTecladoDelegate == null)) {
                this.onBeginExportaTecladoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaTeclado);
            }
            if ((this.onEndExportaTecladoDelegate == null)) {
                this.onEndExportaTecladoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaTeclado);
            }
            if ((this.onExportaTecladoCompletedDelegate == null)) {
                this.onExportaTecladoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaTecladoCompleted);
            }
            base.InvokeAsync(this.onBeginExportaTecladoDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaTecladoDelegate, this.onExportaTecladoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Returns a single string in the out parameter instead of a TO array; the proxy passes it
        /// through unchanged.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaConfiguracoesWizard(out string stringBase64, string palavraChave, int loja) {
            return base.Channel.ExportaConfiguracoesWizard(out stringBase64, palavraChave, loja);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaConfiguracoesWizard(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaConfiguracoesWizard(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// End half of the wizard settings export; the out string is set from the reply when this
        /// returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaConfiguracoesWizard(out string stringBase64, System.IAsyncResult result) {
            return base.Channel.EndExportaConfiguracoesWizard(out stringBase64, result);
        }
        
        /// <summary>
        /// Same two-argument unpacking as the other store-level exports: string at index 0, int at
        /// index 1.
        /// </summary>
        private System.IAsyncResult OnBeginExportaConfiguracoesWizard(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaConfiguracoesWizard(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the out string and status into the result array for
        /// ExportaConfiguracoesWizardCompletedEventArgs.
        /// </summary>
        private object[] OnEndExportaConfiguracoesWizard(System.IAsyncResult result) {
            string stringBase64;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaConfiguracoesWizard(out stringBase64, result);
            return new object[] {
                    stringBase64,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaConfiguracoesWizardCompleted only when a handler is attached.
        /// </summary>
        private void OnExportaConfiguracoesWizardCompleted(object state) {
            if ((this.ExportaConfiguracoesWizardCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaConfiguracoesWizardCompleted(this, new ExportaConfiguracoesWizardCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload of the wizard settings async call.
        /// </summary>
        public void ExportaConfiguracoesWizardAsync(string palavraChave, int loja) {
            this.ExportaConfiguracoesWizardAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based start of the wizard settings export, using delegates cached in this client's
        /// fields.
        /// </summary>
        public void ExportaConfiguracoesWizardAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaConfiguracoesWizardDelegate == null)) {
                this.onBeginExportaConfiguracoesWizardDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaConfiguracoesWizard);
            }
            if ((this.onEndExportaConfiguracoesWizardDelegate == null)) {
                this.onEndExportaConfiguracoesWizardDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaConfiguracoesWizard);
            }
            if ((this.onExportaConfiguracoesWizardCompletedDelegate == null)) {
                this.onExportaConfiguracoesWizardCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaConfiguracoesWizardCompleted);
            }
            base.InvokeAsync(this.onBeginExportaConfiguracoesWizardDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaConfiguracoesWizardDelegate, this.onExportaConfiguracoesWizardCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking export of TextoGenericoTO items for the given key and store, returned through
        /// the out array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTextoGenerico(out Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, string palavraChave, int loja) {
            return base.Channel.ExportaTextoGenerico(out textos, palavraChave, loja);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaTextoGenerico(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaTextoGenerico(palavraChave, loja, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTextoGenerico(out Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, System.IAsyncResult result) {
            return base.Channel.EndExportaTextoGenerico(out textos, result);
        }
        
        /// <summary>
        /// Unpacks the key and store arguments stored by ExportaTextoGenericoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExportaTextoGenerico(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaTextoGenerico(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the text array and status into the result array read by the completed event's
        /// args.
        /// </summary>
        private object[] OnEndExportaTextoGenerico(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaTextoGenerico(out textos, result);
            return new object[] {
                    textos,
                    retorno};
        }
        
        /// <summary>
        /// Posts the text export results to ExportaTextoGenericoCompleted subscribers.
        /// </summary>
        private void OnExportaTextoGenericoCompleted(object state) {
            if ((this.ExportaTextoGenericoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaTextoGenericoCompleted(this, new ExportaTextoGenericoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaTextoGenericoAsync(string palavraChave, int loja) {
            this.ExportaTextoGenericoAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Starts the text export through InvokeAsync; userState is handed back unchanged in the
        /// event.
        /// </summary>
        public void ExportaTextoGenericoAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaTextoGenericoDelegate == null)) {
                this.onBeginExportaTextoGenericoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaTextoGenerico);
            }
            if ((this.onEndExportaTextoGenericoDelegate == null)) {
                this.onEndExportaTextoGenericoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaTextoGenerico);
            }
            if ((this.onExportaTextoGenericoCompletedDelegate == null)) {
                this.onExportaTextoGenericoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaTextoGenericoCompleted);
            }
            base.InvokeAsync(this.onBeginExportaTextoGenericoDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaTextoGenericoDelegate, this.onExportaTextoGenericoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Image export; ImagemTO comes from the MGV7 namespace, while the status keeps the MGV6
        /// type.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaImagem(out Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, string palavraChave, int loja) {
            return base.Channel.ExportaImagem(out imagens, palavraChave, loja);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaImagem(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaImagem(palavraChave, loja, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaImagem(out Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, System.IAsyncResult result) {
            return base.Channel.EndExportaImagem(out imagens, result);
        }
        
        /// <summary>
        /// Unpacks the key and store arguments for the image export.
        /// </summary>
        private System.IAsyncResult OnBeginExportaImagem(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaImagem(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Result array holds the ImagemTO array then the status, the same layout as the other
        /// exports.
        /// </summary>
        private object[] OnEndExportaImagem(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaImagem(out imagens, result);
            return new object[] {
                    imagens,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaImagemCompleted with results, error, cancel flag and user state from
        /// InvokeAsync.
        /// </summary>
        private void OnExportaImagemCompleted(object state) {
            if ((this.ExportaImagemCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaImagemCompleted(this, new ExportaImagemCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaImagemAsync(string palavraChave, int loja) {
            this.ExportaImagemAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based image export; one client instance reuses the same three delegates across
        /// repeated calls.
        /// </summary>
        public void ExportaImagemAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaImagemDelegate == null)) {
                this.onBeginExportaImagemDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginExportaImagem);
            }
            if ((this.onEndExportaImagemDelegate == null)) {
                this.onEndExportaImagemDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndExportaImagem);
            }
            if ((this.onExportaImagemCompletedDelegate == null)) {
                this.onExportaImagemCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaImagemCompleted);
            }
            base.InvokeAsync(this.onBeginExportaImagemDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaImagemDelegate, this.onExportaImagemCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Parameter order differs from the exports: store number comes before the key string,
        /// followed by the balaca string and a load number. The service returns another load number
        /// through numeroDeCargaMGV6, so callers compare or store it instead of assuming it equals
        /// numeroDeCarga.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp VerificaCargaAutomatica(out int numeroDeCargaMGV6, int loja, string palavraChave, string balaca, int numeroDeCarga) {
            return base.Channel.VerificaCargaAutomatica(out numeroDeCargaMGV6, loja, palavraChave, balaca, numeroDeCarga);
        }
        
        /// <summary>
        /// Begin half of the automatic-load check; the argument order here must match the contract,
        /// since both ints and both strings could be swapped without a compile error.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginVerificaCargaAutomatica(int loja, string palavraChave, string balaca, int numeroDeCarga, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginVerificaCargaAutomatica(loja, palavraChave, balaca, numeroDeCarga, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndVerificaCargaAutomatica(out int numeroDeCargaMGV6, System.IAsyncResult result) {
            return base.Channel.EndVerificaCargaAutomatica(out numeroDeCargaMGV6, result);
        }
        
        /// <summary>
        /// Reads four arguments in the order VerificaCargaAutomaticaAsync stores them: int, string,
        /// string, int.
        /// </summary>
        private System.IAsyncResult OnBeginVerificaCargaAutomatica(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Index 0 is the store number here, unlike the exports where index 0 is the key; for
            // {7, "k", "b", 12} this gives loja 7, palavraChave "k", balaca "b" and numeroDeCarga
            // 12.
            int loja = ((int)(inValues[0]));
            string palavraChave = ((string)(inValues[1]));
            string balaca = ((string)(inValues[2]));
            int numeroDeCarga = ((int)(inValues[3]));
            return this.BeginVerificaCargaAutomatica(loja, palavraChave, balaca, numeroDeCarga, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the load number returned by the service together with the status.
        /// </summary>
        private object[] OnEndVerificaCargaAutomatica(System.IAsyncResult result) {
            int numeroDeCargaMGV6;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndVerificaCargaAutomatica(out numeroDeCargaMGV6, result);
            // The int out value is boxed at index 0 and the status at index 1, so handlers read
            // them from the results as objects.
            return new object[] {
                    numeroDeCargaMGV6,
                    retorno};
        }
        
        /// <summary>
        /// Forwards the automatic-load check outcome to VerificaCargaAutomaticaCompleted
        /// subscribers, if any.
        /// </summary>
        private void OnVerificaCargaAutomaticaCompleted(object state) {
            if ((this.VerificaCargaAutomaticaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.VerificaCargaAutomaticaCompleted(this, new VerificaCargaAutomaticaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Null user state overload; arguments keep the store-first order.
        /// </summary>
        public void VerificaCargaAutomaticaAsync(int loja, string palavraChave, string balaca, int numeroDeCarga) {
            this.VerificaCargaAutomaticaAsync(loja, palavraChave, balaca, numeroDeCarga, null);
        }
        
        /// <summary>
        /// Event-based form of the automatic-load check; the outcome arrives only through
        /// VerificaCargaAutomaticaCompleted.
        /// </summary>
        public void VerificaCargaAutomaticaAsync(int loja, string palavraChave, string balaca, int numeroDeCarga, object userState) {
            if ((this.onBeginVerificaCargaAutomaticaDelegate == null)) {
                this.onBeginVerificaCargaAutomaticaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginVerificaCargaAutomatica);
            }
            if ((this.onEndVerificaCargaAutomaticaDelegate == null)) {
                this.onEndVerificaCargaAutomaticaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndVerificaCargaAutomatica);
            }
            if ((this.onVerificaCargaAutomaticaCompletedDelegate == null)) {
                this.onVerificaCargaAutomaticaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnVerificaCargaAutomaticaCompleted);
            }
            // The array is built store, key, scale string, load number;
            // OnBeginVerificaCargaAutomatica depends on exactly this order.
            base.InvokeAsync(this.onBeginVerificaCargaAutomaticaDelegate, new object[] {
                        loja,
                        palavraChave,
                        balaca,
                        numeroDeCarga}, this.onEndVerificaCargaAutomaticaDelegate, this.onVerificaCargaAutomaticaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Unlike the exports, this takes an import number and a SolicitaCargaTO request, has no
        /// out parameter, and returns an array of ERetornoImp results directly.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] SolicitaCargaNaBalanca(int numeroDaImportacao, Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga) {
            return base.Channel.SolicitaCargaNaBalanca(numeroDaImportacao, solicitacaoCarga);
        }
        
        /// <summary>
        /// Begin half of the load request; the request object is passed to the channel as given.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSolicitaCargaNaBalanca(int numeroDaImportacao, Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSolicitaCargaNaBalanca(numeroDaImportacao, solicitacaoCarga, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ERetornoImp array for a finished load request; call errors are thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndSolicitaCargaNaBalanca(System.IAsyncResult result) {
            return base.Channel.EndSolicitaCargaNaBalanca(result);
        }
        
        /// <summary>
        /// Unpacks the import number at index 0 and the request object at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginSolicitaCargaNaBalanca(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            // A reference-type cast, so a null at this index passes through as a null request
            // instead of throwing.
            Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga = ((Alnolor.MGV7.Comuns.SolicitaCargaTO)(inValues[1]));
            return this.BeginSolicitaCargaNaBalanca(numeroDaImportacao, solicitacaoCarga, callback, asyncState);
        }
        
        /// <summary>
        /// With no out parameter, the result array here carries only the returned status array.
        /// </summary>
        private object[] OnEndSolicitaCargaNaBalanca(System.IAsyncResult result) {
            // The whole ERetornoImp array becomes the single element of the result array, so it is
            // wrapped rather than spread into the object array.
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retorno = this.EndSolicitaCargaNaBalanca(result);
            return new object[] {
                    retorno};
        }
    }
}
