/*
 * Forwards data-import requests to a remote IMGVService over the channel that ClientBase manages.
 * The requests cover scale records, scale parameters, operators, a configuration DataSet, glazing
 * percentages, media-exclusion options, prices, promotional prices and promotional messages, and
 * each answers with an ERetornoImp array. Each operation comes in up to three forms: a blocking
 * call, a Begin/End pair, and an event-based XAsync method with an XCompleted event. In the
 * event-based path, XAsync packs its arguments into an object array and calls
 * ClientBase.InvokeAsync. InvokeAsync then calls OnBeginX to unpack them and call BeginX, then
 * OnEndX to call EndX and wrap the result, and then posts OnXCompleted, which raises the event.
 * The class shares the lazily cached delegate fields and the public events, and every End call
 * needs the IAsyncResult from its matching Begin.
 */
namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    
    
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<IMGVService>, IMGVService {
        
        /// <summary>
        /// Blocks the calling thread until the service replies, then returns its ERetornoImp array
        /// unchanged. Communication errors and service faults surface as exceptions thrown here,
        /// not as entries in the array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas) {
            // Channel is created by ClientBase when first accessed, and every operation in this
            // class goes through that same channel instance.
            return base.Channel.ImportaBalanca(numeroDaImportacao, balancas);
        }
        
        /// <summary>
        /// The Advanced browsable state hides this member from default IntelliSense lists. The call
        /// returns at once, callback runs when the reply arrives, and asyncState is carried back
        /// through IAsyncResult.AsyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaBalanca(numeroDaImportacao, balancas, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaBalanca(System.IAsyncResult result) {
            return base.Channel.EndImportaBalanca(result);
        }
        
        /// <summary>
        /// Matches ClientBase.BeginOperationDelegate so that InvokeAsync can start the call.
        /// inValues is the array built in ImportaBalancaAsync, so slot 0 holds the int and slot 1
        /// the array; packing them in another order makes these casts throw InvalidCastException.
        /// </summary>
        private System.IAsyncResult OnBeginImportaBalanca(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Unboxes the import number. For example, ImportaBalancaAsync(5, balancas) packs {5,
            // balancas}, so this reads 5.
            int numeroDaImportacao = ((int)(inValues[0]));
            // A null array passes through this cast unchanged and is sent to the service as null.
            Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas = ((Alnolor.MGV6.Comuns.TOs.BalancaTO[])(inValues[1]));
            return this.BeginImportaBalanca(numeroDaImportacao, balancas, callback, asyncState);
        }
        
        /// <summary>
        /// Matches EndOperationDelegate, and InvokeAsync calls it once the Begin call completes. An
        /// exception thrown by EndImportaBalanca is caught by InvokeAsync and reported as the Error
        /// of the completion arguments, so it never reaches the caller of ImportaBalancaAsync
        /// directly.
        /// </summary>
        private object[] OnEndImportaBalanca(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaBalanca(result);
            // The single result is wrapped in a one-element array because InvokeAsync stores this
            // array as InvokeAsyncCompletedEventArgs.Results, leaving the service's answer at
            // index 0.
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs as the SendOrPostCallback that InvokeAsync posts to the synchronization context
        /// captured when the call started, so under a UI context handlers run on that thread. state
        /// is always the InvokeAsyncCompletedEventArgs built by InvokeAsync.
        /// </summary>
        private void OnImportaBalancaCompleted(object state) {
            // With no subscriber attached, the outcome of the call, including any Error, is
            // discarded without notice.
            if ((this.ImportaBalancaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState into the typed arguments, so a
                // handler sees exactly the userState it passed to ImportaBalancaAsync alongside
                // the result or error.
                this.ImportaBalancaCompleted(this, new ImportaBalancaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Passes a null userState, which leaves handlers unable to tell apart two overlapping
        /// ImportaBalancaAsync calls by their UserState.
        /// </summary>
        public void ImportaBalancaAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas) {
            this.ImportaBalancaAsync(numeroDaImportacao, balancas, null);
        }
        
        public void ImportaBalancaAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, object userState) {
            // The three delegates are created on the first async call and kept in fields, so later
            // calls reuse the same instances instead of allocating new ones. Each operation has
            // its own three fields.
            if ((this.onBeginImportaBalancaDelegate == null)) {
                this.onBeginImportaBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaBalanca);
            }
            if ((this.onEndImportaBalancaDelegate == null)) {
                this.onEndImportaBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaBalanca);
            }
            if ((this.onImportaBalancaCompletedDelegate == null)) {
                this.onImportaBalancaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaBalancaCompleted);
            }
            // Returns immediately. InvokeAsync then runs the begin adapter, the end adapter and
            // the posted completion in that order, and the argument array must keep the order that
            // OnBeginImportaBalanca reads.
            base.InvokeAsync(this.onBeginImportaBalancaDelegate, new object[] {
                        numeroDaImportacao,
                        balancas}, this.onEndImportaBalancaDelegate, this.onImportaBalancaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the scale-parameter records and returns the service's ERetornoImp array. This is
        /// the same result type as the other imports, so callers can inspect every import outcome
        /// the same way.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaParametrosBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca) {
            return base.Channel.ImportaParametrosBalanca(numeroDaImportacao, paramentrosDaBalanca);
        }
        
        /// <summary>
        /// Starts the parameter import without blocking; pair it with EndImportaParametrosBalanca
        /// on the same client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaParametrosBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaParametrosBalanca(numeroDaImportacao, paramentrosDaBalanca, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaParametrosBalanca(System.IAsyncResult result) {
            return base.Channel.EndImportaParametrosBalanca(result);
        }
        
        /// <summary>
        /// Unpacks the array built by ImportaParametrosBalancaAsync, with the int at slot 0 and the
        /// parameter array at slot 1, then starts the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginImportaParametrosBalanca(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca = ((Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[])(inValues[1]));
            return this.BeginImportaParametrosBalanca(numeroDaImportacao, paramentrosDaBalanca, callback, asyncState);
        }
        
        private object[] OnEndImportaParametrosBalanca(System.IAsyncResult result) {
            // Errors raised here are captured by InvokeAsync and reach handlers through
            // ImportaParametrosBalancaCompletedEventArgs.Error.
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaParametrosBalanca(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back through the captured synchronization context once
        /// OnEndImportaParametrosBalanca has run or failed.
        /// </summary>
        private void OnImportaParametrosBalancaCompleted(object state) {
            if ((this.ImportaParametrosBalancaCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // The typed args receive the one-element Results array produced by
                // OnEndImportaParametrosBalanca, or null Results when the End call threw.
                this.ImportaParametrosBalancaCompleted(this, new ImportaParametrosBalancaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload with a null userState.
        /// </summary>
        public void ImportaParametrosBalancaAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca) {
            this.ImportaParametrosBalancaAsync(numeroDaImportacao, paramentrosDaBalanca, null);
        }
        
        public void ImportaParametrosBalancaAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca, object userState) {
            // Builds the three delegates once and caches them for later calls to this operation.
            if ((this.onBeginImportaParametrosBalancaDelegate == null)) {
                this.onBeginImportaParametrosBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaParametrosBalanca);
            }
            if ((this.onEndImportaParametrosBalancaDelegate == null)) {
                this.onEndImportaParametrosBalancaDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaParametrosBalanca);
            }
            if ((this.onImportaParametrosBalancaCompletedDelegate == null)) {
                this.onImportaParametrosBalancaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaParametrosBalancaCompleted);
            }
            // The packed order, import number then parameters, matches the casts in
            // OnBeginImportaParametrosBalanca.
            base.InvokeAsync(this.onBeginImportaParametrosBalancaDelegate, new object[] {
                        numeroDaImportacao,
                        paramentrosDaBalanca}, this.onEndImportaParametrosBalancaDelegate, this.onImportaParametrosBalancaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the operator records and blocks until the service returns its ERetornoImp array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaOperador(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores) {
            return base.Channel.ImportaOperador(numeroDaImportacao, operadores);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaOperador(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the operator import; callback and asyncState are handed
            // straight to the channel.
            return base.Channel.BeginImportaOperador(numeroDaImportacao, operadores, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaOperador(System.IAsyncResult result) {
            // Completes the operator import started by BeginImportaOperador and rethrows any error
            // from it.
            return base.Channel.EndImportaOperador(result);
        }
        
        /// <summary>
        /// Reverses the packing done in ImportaOperadorAsync before starting the channel call.
        /// </summary>
        private System.IAsyncResult OnBeginImportaOperador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores = ((Alnolor.MGV6.Comuns.TOs.OperadorTO[])(inValues[1]));
            return this.BeginImportaOperador(numeroDaImportacao, operadores, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the operator-import result so that it ends up at Results[0] of the completion
        /// arguments.
        /// </summary>
        private object[] OnEndImportaOperador(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaOperador(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ImportaOperadorCompleted on the captured context, and does nothing when no
        /// handler is attached.
        /// </summary>
        private void OnImportaOperadorCompleted(object state) {
            if ((this.ImportaOperadorCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaOperadorCompleted(this, new ImportaOperadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with a null userState.
        /// </summary>
        public void ImportaOperadorAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores) {
            this.ImportaOperadorAsync(numeroDaImportacao, operadores, null);
        }
        
        public void ImportaOperadorAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores, object userState) {
            // The cached delegates are bound to this instance's methods, so completion always
            // reports back through this client's events.
            if ((this.onBeginImportaOperadorDelegate == null)) {
                this.onBeginImportaOperadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaOperador);
            }
            if ((this.onEndImportaOperadorDelegate == null)) {
                this.onEndImportaOperadorDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaOperador);
            }
            if ((this.onImportaOperadorCompletedDelegate == null)) {
                this.onImportaOperadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaOperadorCompleted);
            }
            // Hands the operator array to InvokeAsync by reference, so changes made to that array
            // before the Begin call runs can affect what is sent.
            base.InvokeAsync(this.onBeginImportaOperadorDelegate, new object[] {
                        numeroDaImportacao,
                        operadores}, this.onEndImportaOperadorDelegate, this.onImportaOperadorCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends a whole DataSet rather than a typed array, so all its tables and rows are
        /// serialized into the request message.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaConfiguracaoMGV(int numeroDaImportacao, System.Data.DataSet ds) {
            return base.Channel.ImportaConfiguracaoMGV(numeroDaImportacao, ds);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaConfiguracaoMGV(int numeroDaImportacao, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the configuration import; the DataSet is serialized when the
            // channel sends the request.
            return base.Channel.BeginImportaConfiguracaoMGV(numeroDaImportacao, ds, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaConfiguracaoMGV(System.IAsyncResult result) {
            // Finishes the configuration import and returns the service's ERetornoImp array, or
            // throws the call's error.
            return base.Channel.EndImportaConfiguracaoMGV(result);
        }
        
        /// <summary>
        /// Slot 1 here holds a DataSet rather than an array, matching what
        /// ImportaConfiguracaoMGVAsync packs.
        /// </summary>
        private System.IAsyncResult OnBeginImportaConfiguracaoMGV(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            System.Data.DataSet ds = ((System.Data.DataSet)(inValues[1]));
            return this.BeginImportaConfiguracaoMGV(numeroDaImportacao, ds, callback, asyncState);
        }
        
        private object[] OnEndImportaConfiguracaoMGV(System.IAsyncResult result) {
            // Result handling is the same as for the other operations: a one-element array read
            // back as Results[0].
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaConfiguracaoMGV(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Converts the generic completion arguments into ImportaConfiguracaoMGVCompletedEventArgs
        /// for subscribers.
        /// </summary>
        private void OnImportaConfiguracaoMGVCompleted(object state) {
            if ((this.ImportaConfiguracaoMGVCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaConfiguracaoMGVCompleted(this, new ImportaConfiguracaoMGVCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaConfiguracaoMGVAsync(int numeroDaImportacao, System.Data.DataSet ds) {
            this.ImportaConfiguracaoMGVAsync(numeroDaImportacao, ds, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other operations, using the configuration-import
        /// adapters.
        /// </summary>
        public void ImportaConfiguracaoMGVAsync(int numeroDaImportacao, System.Data.DataSet ds, object userState) {
            if ((this.onBeginImportaConfiguracaoMGVDelegate == null)) {
                this.onBeginImportaConfiguracaoMGVDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaConfiguracaoMGV);
            }
            if ((this.onEndImportaConfiguracaoMGVDelegate == null)) {
                this.onEndImportaConfiguracaoMGVDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaConfiguracaoMGV);
            }
            if ((this.onImportaConfiguracaoMGVCompletedDelegate == null)) {
                this.onImportaConfiguracaoMGVCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaConfiguracaoMGVCompleted);
            }
            // The DataSet travels inside the object array until OnBeginImportaConfiguracaoMGV
            // casts it back.
            base.InvokeAsync(this.onBeginImportaConfiguracaoMGVDelegate, new object[] {
                        numeroDaImportacao,
                        ds}, this.onEndImportaConfiguracaoMGVDelegate, this.onImportaConfiguracaoMGVCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the glazing-percentage records and returns the service's ERetornoImp array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaPercentualGlaciamento(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento) {
            return base.Channel.ImportaPercentualGlaciamento(numeroDaImportacao, percentuaisDeGlaciamento);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaPercentualGlaciamento(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, System.AsyncCallback callback, object asyncState) {
            // Starts the glazing-percentage import on the shared channel without waiting for the
            // reply.
            return base.Channel.BeginImportaPercentualGlaciamento(numeroDaImportacao, percentuaisDeGlaciamento, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaPercentualGlaciamento(System.IAsyncResult result) {
            // Requires the IAsyncResult from BeginImportaPercentualGlaciamento and blocks until
            // that call ends.
            return base.Channel.EndImportaPercentualGlaciamento(result);
        }
        
        /// <summary>
        /// Casts slots 0 and 1 back to the import number and the percentage array packed by
        /// ImportaPercentualGlaciamentoAsync.
        /// </summary>
        private System.IAsyncResult OnBeginImportaPercentualGlaciamento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento = ((Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[])(inValues[1]));
            return this.BeginImportaPercentualGlaciamento(numeroDaImportacao, percentuaisDeGlaciamento, callback, asyncState);
        }
        
        /// <summary>
        /// The end adapter, whose one-element return array becomes the Results seen by
        /// ImportaPercentualGlaciamentoCompleted handlers.
        /// </summary>
        private object[] OnEndImportaPercentualGlaciamento(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaPercentualGlaciamento(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Invoked once per ImportaPercentualGlaciamentoAsync call, after either success or
        /// failure.
        /// </summary>
        private void OnImportaPercentualGlaciamentoCompleted(object state) {
            if ((this.ImportaPercentualGlaciamentoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaPercentualGlaciamentoCompleted(this, new ImportaPercentualGlaciamentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaPercentualGlaciamentoAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento) {
            this.ImportaPercentualGlaciamentoAsync(numeroDaImportacao, percentuaisDeGlaciamento, null);
        }
        
        /// <summary>
        /// Caches the delegates on first use and then starts the asynchronous glazing-percentage
        /// import.
        /// </summary>
        public void ImportaPercentualGlaciamentoAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, object userState) {
            if ((this.onBeginImportaPercentualGlaciamentoDelegate == null)) {
                this.onBeginImportaPercentualGlaciamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaPercentualGlaciamento);
            }
            if ((this.onEndImportaPercentualGlaciamentoDelegate == null)) {
                this.onEndImportaPercentualGlaciamentoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaPercentualGlaciamento);
            }
            if ((this.onImportaPercentualGlaciamentoCompletedDelegate == null)) {
                this.onImportaPercentualGlaciamentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaPercentualGlaciamentoCompleted);
            }
            base.InvokeAsync(this.onBeginImportaPercentualGlaciamentoDelegate, new object[] {
                        numeroDaImportacao,
                        percentuaisDeGlaciamento}, this.onEndImportaPercentualGlaciamentoDelegate, this.onImportaPercentualGlaciamentoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends an array of media-exclusion option entities, not a TO array, and returns the
        /// service's ERetornoImp array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaExclusaoMidias(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia) {
            return base.Channel.ImportaExclusaoMidias(numeroDaImportacao, opcoesExclusaoMidia);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaExclusaoMidias(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the media-exclusion import.
            return base.Channel.BeginImportaExclusaoMidias(numeroDaImportacao, opcoesExclusaoMidia, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaExclusaoMidias(System.IAsyncResult result) {
            // Completes the media-exclusion call; a fault from the service is thrown here.
            return base.Channel.EndImportaExclusaoMidias(result);
        }
        
        private System.IAsyncResult OnBeginImportaExclusaoMidias(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            // Slot 1 must hold an EOpcoesMidia array, which is what ImportaExclusaoMidiasAsync
            // places there.
            Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia = ((Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[])(inValues[1]));
            return this.BeginImportaExclusaoMidias(numeroDaImportacao, opcoesExclusaoMidia, callback, asyncState);
        }
        
        private object[] OnEndImportaExclusaoMidias(System.IAsyncResult result) {
            // Exceptions from this End call become the Error of
            // ImportaExclusaoMidiasCompletedEventArgs.
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaExclusaoMidias(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Builds the typed completion arguments and raises ImportaExclusaoMidiasCompleted when it
        /// has subscribers.
        /// </summary>
        private void OnImportaExclusaoMidiasCompleted(object state) {
            if ((this.ImportaExclusaoMidiasCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaExclusaoMidiasCompleted(this, new ImportaExclusaoMidiasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaExclusaoMidiasAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia) {
            this.ImportaExclusaoMidiasAsync(numeroDaImportacao, opcoesExclusaoMidia, null);
        }
        
        /// <summary>
        /// Creates the media-exclusion delegates once and starts the call through InvokeAsync.
        /// </summary>
        public void ImportaExclusaoMidiasAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia, object userState) {
            if ((this.onBeginImportaExclusaoMidiasDelegate == null)) {
                this.onBeginImportaExclusaoMidiasDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaExclusaoMidias);
            }
            if ((this.onEndImportaExclusaoMidiasDelegate == null)) {
                this.onEndImportaExclusaoMidiasDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaExclusaoMidias);
            }
            if ((this.onImportaExclusaoMidiasCompletedDelegate == null)) {
                this.onImportaExclusaoMidiasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaExclusaoMidiasCompleted);
            }
            base.InvokeAsync(this.onBeginImportaExclusaoMidiasDelegate, new object[] {
                        numeroDaImportacao,
                        opcoesExclusaoMidia}, this.onEndImportaExclusaoMidiasDelegate, this.onImportaExclusaoMidiasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the price list and blocks until the service's ERetornoImp array comes back.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaPreco(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista) {
            return base.Channel.ImportaPreco(numeroDaImportacao, lista);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaPreco(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista, System.AsyncCallback callback, object asyncState) {
            // Starts the price import asynchronously on the shared channel.
            return base.Channel.BeginImportaPreco(numeroDaImportacao, lista, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaPreco(System.IAsyncResult result) {
            // Ends the price import begun by BeginImportaPreco and returns its result.
            return base.Channel.EndImportaPreco(result);
        }
        
        /// <summary>
        /// Unpacks the import number and the price list in the order ImportaPrecoAsync packs them.
        /// </summary>
        private System.IAsyncResult OnBeginImportaPreco(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista = ((Alnolor.MGV6.Comuns.TOs.PrecoItemTO[])(inValues[1]));
            return this.BeginImportaPreco(numeroDaImportacao, lista, callback, asyncState);
        }
        
        private object[] OnEndImportaPreco(System.IAsyncResult result) {
            // Wraps the price-import result for InvokeAsync, so it arrives at Results[0].
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaPreco(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs on the captured synchronization context and forwards the outcome to
        /// ImportaPrecoCompleted.
        /// </summary>
        private void OnImportaPrecoCompleted(object state) {
            if ((this.ImportaPrecoCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaPrecoCompleted(this, new ImportaPrecoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaPrecoAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista) {
            this.ImportaPrecoAsync(numeroDaImportacao, lista, null);
        }
        
        /// <summary>
        /// Lazily creates the price-import delegates, then starts the call; it returns before the
        /// service replies.
        /// </summary>
        public void ImportaPrecoAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista, object userState) {
            if ((this.onBeginImportaPrecoDelegate == null)) {
                this.onBeginImportaPrecoDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaPreco);
            }
            if ((this.onEndImportaPrecoDelegate == null)) {
                this.onEndImportaPrecoDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaPreco);
            }
            if ((this.onImportaPrecoCompletedDelegate == null)) {
                this.onImportaPrecoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaPrecoCompleted);
            }
            base.InvokeAsync(this.onBeginImportaPrecoDelegate, new object[] {
                        numeroDaImportacao,
                        lista}, this.onEndImportaPrecoDelegate, this.onImportaPrecoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends promotional-price entities (EDadosPrecoPromocional) and returns the service's
        /// ERetornoImp array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaPrecoPromocional(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais) {
            return base.Channel.ImportaPrecoPromocional(numeroDaImportacao, dadosPromocionais);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaPrecoPromocional(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the promotional-price import.
            return base.Channel.BeginImportaPrecoPromocional(numeroDaImportacao, dadosPromocionais, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaPrecoPromocional(System.IAsyncResult result) {
            // Completes the promotional-price import and throws any error from it.
            return base.Channel.EndImportaPrecoPromocional(result);
        }
        
        private System.IAsyncResult OnBeginImportaPrecoPromocional(object[] inValues, System.AsyncCallback callback, object asyncState) {
            // Reads the values packed by ImportaPrecoPromocionalAsync: the int at slot 0 and the
            // entity array at slot 1.
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais = ((Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[])(inValues[1]));
            return this.BeginImportaPrecoPromocional(numeroDaImportacao, dadosPromocionais, callback, asyncState);
        }
        
        private object[] OnEndImportaPrecoPromocional(System.IAsyncResult result) {
            // The promotional-price result is wrapped in a one-element array for the completion
            // arguments.
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaPrecoPromocional(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises ImportaPrecoPromocionalCompleted with the result, error, cancellation flag and
        /// userState.
        /// </summary>
        private void OnImportaPrecoPromocionalCompleted(object state) {
            if ((this.ImportaPrecoPromocionalCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaPrecoPromocionalCompleted(this, new ImportaPrecoPromocionalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ImportaPrecoPromocionalAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais) {
            this.ImportaPrecoPromocionalAsync(numeroDaImportacao, dadosPromocionais, null);
        }
        
        /// <summary>
        /// Builds the three promotional-price delegates on first use and starts the call through
        /// InvokeAsync.
        /// </summary>
        public void ImportaPrecoPromocionalAsync(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais, object userState) {
            if ((this.onBeginImportaPrecoPromocionalDelegate == null)) {
                this.onBeginImportaPrecoPromocionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.BeginOperationDelegate(this.OnBeginImportaPrecoPromocional);
            }
            if ((this.onEndImportaPrecoPromocionalDelegate == null)) {
                this.onEndImportaPrecoPromocionalDelegate = new System.ServiceModel.ClientBase<IMGVService>.EndOperationDelegate(this.OnEndImportaPrecoPromocional);
            }
            if ((this.onImportaPrecoPromocionalCompletedDelegate == null)) {
                this.onImportaPrecoPromocionalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnImportaPrecoPromocionalCompleted);
            }
            base.InvokeAsync(this.onBeginImportaPrecoPromocionalDelegate, new object[] {
                        numeroDaImportacao,
                        dadosPromocionais}, this.onEndImportaPrecoPromocionalDelegate, this.onImportaPrecoPromocionalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Sends the promotional-message records and blocks until the service returns its
        /// ERetornoImp array.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaMensagensPromocionais(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria) {
            return base.Channel.ImportaMensagensPromocionais(numeroDaImportacao, mensagensPublicitaria);
        }
        
        /// <summary>
        /// Starts the promotional-message import; asyncState is returned through the IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginImportaMensagensPromocionais(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginImportaMensagensPromocionais(numeroDaImportacao, mensagensPublicitaria, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaMensagensPromocionais(System.IAsyncResult result) {
            return base.Channel.EndImportaMensagensPromocionais(result);
        }
        
        /// <summary>
        /// Expects an int at slot 0 and a MensagemPublicitariaTO array at slot 1, and any other
        /// layout fails the casts.
        /// </summary>
        private System.IAsyncResult OnBeginImportaMensagensPromocionais(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int numeroDaImportacao = ((int)(inValues[0]));
            Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria = ((Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[])(inValues[1]));
            return this.BeginImportaMensagensPromocionais(numeroDaImportacao, mensagensPublicitaria, callback, asyncState);
        }
        
        /// <summary>
        /// The end adapter for promotional messages, returning the result wrapped as a
        /// single-element array.
        /// </summary>
        private object[] OnEndImportaMensagensPromocionais(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] retVal = this.EndImportaMensagensPromocionais(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// A SendOrPostCallback target that converts the generic completion arguments into
        /// ImportaMensagensPromocionaisCompletedEventArgs and raises the event only when it has
        /// handlers.
        /// </summary>
        private void OnImportaMensagensPromocionaisCompleted(object state) {
            if ((this.ImportaMensagensPromocionaisCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ImportaMensagensPromocionaisCompleted(this, new ImportaMensagensPromocionaisCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
    }
}
