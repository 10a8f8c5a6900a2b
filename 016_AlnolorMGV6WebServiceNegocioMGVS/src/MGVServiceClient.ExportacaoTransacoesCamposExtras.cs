/*
 * Runs a set of remote export calls on the service client. Each call takes palavraChave and loja,
 * and returns an ERetornoExp status plus an array through an out parameter. An operation can
 * appear in up to three forms: a blocking call forwarded to base.Channel, a Begin/End pair in the
 * IAsyncResult style, and an event-based ...Async method. The event-based form gives
 * ClientBase.InvokeAsync three cached delegates. The OnBegin adapter unpacks the boxed arguments
 * and calls Begin. The OnEnd adapter calls End and packs the out array and status into an object
 * array. The OnCompleted callback wraps that array in typed event args and raises the matching
 * Completed event.
 */
namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    public partial class MGVServiceClient : System.ServiceModel.ClientBase<Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService>, Alnolor.MGV6.WebService.Negocio.MGVService.IMGVService {
        /// <summary>
        /// Matches BeginOperationDelegate. InvokeAsync calls it with the argument array built in
        /// ExportaTransacoesOperadorAsync, so index 0 must hold palavraChave and index 1 must hold
        /// loja.
        /// </summary>
        private System.IAsyncResult OnBeginExportaTransacoesOperador(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            // Unboxing with (int) needs the boxed value to be exactly an int; a boxed long such as
            // 3L would throw InvalidCastException at this cast.
            int loja = ((int)(inValues[1]));
            return this.BeginExportaTransacoesOperador(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Matches EndOperationDelegate. It runs once the Begin call has finished, collects the out
        /// array and the ERetornoExp, and returns both as the Results array for the completion
        /// callback.
        /// </summary>
        private object[] OnEndExportaTransacoesOperador(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[] transacoesOperador;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaTransacoesOperador(out transacoesOperador, result);
            // This order is the order ExportaTransacoesOperadorCompletedEventArgs receives in
            // e.Results: the array at index 0 and the status at index 1. Swapping them changes
            // what that class gets.
            return new object[] {
                    transacoesOperador,
                    retorno};
        }

        /// <summary>
        /// InvokeAsync posts this through the synchronization context captured when the call
        /// started, so in a UI application the subscribers run on that thread. With no subscribers
        /// the result, including any error, is dropped.
        /// </summary>
        private void OnExportaTransacoesOperadorCompleted(object state) {
            if ((this.ExportaTransacoesOperadorCompleted != null)) {
                // state is the InvokeAsyncCompletedEventArgs built by ClientBase. When the End
                // call threw, Error holds the exception and Results is null.
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                // Copies Results, Error, Cancelled and UserState unchanged into the typed args, so
                // a handler can match a completion to its own call through UserState.
                this.ExportaTransacoesOperadorCompleted(this, new ExportaTransacoesOperadorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// This overload passes a null userState, so callers using it cannot tell overlapping calls
        /// apart in the Completed handler.
        /// </summary>
        public void ExportaTransacoesOperadorAsync(string palavraChave, int loja) {
            this.ExportaTransacoesOperadorAsync(palavraChave, loja, null);
        }

        /// <summary>
        /// Starts the call without blocking; the outcome arrives only through the
        /// ExportaTransacoesOperadorCompleted event.
        /// </summary>
        public void ExportaTransacoesOperadorAsync(string palavraChave, int loja, object userState) {
            // The three delegates are created on the first call and reused afterwards, so later
            // calls allocate only the argument array.
            if ((this.onBeginExportaTransacoesOperadorDelegate == null)) {
                this.onBeginExportaTransacoesOperadorDelegate = new BeginOperationDelegate(this.OnBeginExportaTransacoesOperador);
            }
            if ((this.onEndExportaTransacoesOperadorDelegate == null)) {
                this.onEndExportaTransacoesOperadorDelegate = new EndOperationDelegate(this.OnEndExportaTransacoesOperador);
            }
            if ((this.onExportaTransacoesOperadorCompletedDelegate == null)) {
                this.onExportaTransacoesOperadorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaTransacoesOperadorCompleted);
            }
            // Worked case: ExportaTransacoesOperadorAsync("k", 7, token) packs {"k", 7}. OnBegin
            // reads back "k" and 7, OnEnd returns {array, status}, and the Completed event carries
            // token as UserState.
            this.InvokeAsync(this.onBeginExportaTransacoesOperadorDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaTransacoesOperadorDelegate, this.onExportaTransacoesOperadorCompletedDelegate, userState);
        }
        /// <summary>
        /// Blocking call. The channel fills the out array from the reply, and any communication or
        /// fault exception raised by Channel propagates straight to the caller.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTransacoesTotalizadas(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[] transacoesTotalizadas, string palavraChave, int loja) {
            return base.Channel.ExportaTransacoesTotalizadas(out transacoesTotalizadas, palavraChave, loja);
        }
        
        /// <summary>
        /// EditorBrowsableState.Advanced hides this from default IntelliSense listings. The
        /// returned IAsyncResult must later be passed to EndExportaTransacoesTotalizadas to obtain
        /// the results.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaTransacoesTotalizadas(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaTransacoesTotalizadas(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by the matching Begin completes, then yields the out array
        /// and the status; a failure of the remote call is raised from this End call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTransacoesTotalizadas(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[] transacoesTotalizadas, System.IAsyncResult result) {
            return base.Channel.EndExportaTransacoesTotalizadas(out transacoesTotalizadas, result);
        }
        /// <summary>
        /// Same unpacking contract as the other OnBegin adapters: inValues must be {palavraChave,
        /// loja}, in that order.
        /// </summary>
        private System.IAsyncResult OnBeginExportaTransacoesTotalizadas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaTransacoesTotalizadas(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Calls End on the finished result. If End throws, ClientBase records the exception as the
        /// event's Error instead of letting it escape to the caller.
        /// </summary>
        private object[] OnEndExportaTransacoesTotalizadas(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[] transacoesTotalizadas;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaTransacoesTotalizadas(out transacoesTotalizadas, result);
            // {transacoesTotalizadas, retorno} becomes e.Results for
            // ExportaTransacoesTotalizadasCompletedEventArgs.
            return new object[] {
                    transacoesTotalizadas,
                    retorno};
        }
        
        /// <summary>
        /// Runs on the context captured at the Async call and raises the event only when a handler
        /// is attached.
        /// </summary>
        private void OnExportaTransacoesTotalizadasCompleted(object state) {
            if ((this.ExportaTransacoesTotalizadasCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaTransacoesTotalizadasCompleted(this, new ExportaTransacoesTotalizadasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Convenience overload in which userState is null.
        /// </summary>
        public void ExportaTransacoesTotalizadasAsync(string palavraChave, int loja) {
            this.ExportaTransacoesTotalizadasAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Does not block; results come back through ExportaTransacoesTotalizadasCompleted rather
        /// than through a return value.
        /// </summary>
        public void ExportaTransacoesTotalizadasAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaTransacoesTotalizadasDelegate == null)) {
                this.onBeginExportaTransacoesTotalizadasDelegate = new BeginOperationDelegate(this.OnBeginExportaTransacoesTotalizadas);
            }
            if ((this.onEndExportaTransacoesTotalizadasDelegate == null)) {
                this.onEndExportaTransacoesTotalizadasDelegate = new EndOperationDelegate(this.OnEndExportaTransacoesTotalizadas);
            }
            if ((this.onExportaTransacoesTotalizadasCompletedDelegate == null)) {
                this.onExportaTransacoesTotalizadasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaTransacoesTotalizadasCompleted);
            }
            // Hands the begin, end and completion steps to InvokeAsync, which runs them in that
            // order. loja travels boxed as an object and is unboxed again in
            // OnBeginExportaTransacoesTotalizadas.
            this.InvokeAsync(this.onBeginExportaTransacoesTotalizadasDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaTransacoesTotalizadasDelegate, this.onExportaTransacoesTotalizadasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous export of AcumuladoTO records; transacoesAcumuladas is assigned whatever the
        /// channel returns for the out parameter.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTransacoesAcumuladas(out Alnolor.MGV6.Comuns.TOs.AcumuladoTO[] transacoesAcumuladas, string palavraChave, int loja) {
            return base.Channel.ExportaTransacoesAcumuladas(out transacoesAcumuladas, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts the call for accumulated transactions. callback fires on completion, and
        /// asyncState is available from the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaTransacoesAcumuladas(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaTransacoesAcumuladas(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginExportaTransacoesAcumuladas; the out array is available
        /// only after this method returns.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTransacoesAcumuladas(out Alnolor.MGV6.Comuns.TOs.AcumuladoTO[] transacoesAcumuladas, System.IAsyncResult result) {
            return base.Channel.EndExportaTransacoesAcumuladas(out transacoesAcumuladas, result);
        }
        /// <summary>
        /// Unpacks the array built by ExportaTransacoesAcumuladasAsync; a null palavraChave passes
        /// through the string cast as null.
        /// </summary>
        private System.IAsyncResult OnBeginExportaTransacoesAcumuladas(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaTransacoesAcumuladas(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Packs the out array and the status for the completion callback, with the array first.
        /// </summary>
        private object[] OnEndExportaTransacoesAcumuladas(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.AcumuladoTO[] transacoesAcumuladas;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaTransacoesAcumuladas(out transacoesAcumuladas, result);
            return new object[] {
                    transacoesAcumuladas,
                    retorno};
        }
        
        /// <summary>
        /// Wraps the generic args in ExportaTransacoesAcumuladasCompletedEventArgs; Cancelled is
        /// copied exactly as ClientBase supplied it.
        /// </summary>
        private void OnExportaTransacoesAcumuladasCompleted(object state) {
            if ((this.ExportaTransacoesAcumuladasCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaTransacoesAcumuladasCompleted(this, new ExportaTransacoesAcumuladasCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Delegates to the three-argument overload with a null userState.
        /// </summary>
        public void ExportaTransacoesAcumuladasAsync(string palavraChave, int loja) {
            this.ExportaTransacoesAcumuladasAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Caches each adapter in its own field on first use, so every overload for this operation
        /// shares the same three delegate instances.
        /// </summary>
        public void ExportaTransacoesAcumuladasAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaTransacoesAcumuladasDelegate == null)) {
                this.onBeginExportaTransacoesAcumuladasDelegate = new BeginOperationDelegate(this.OnBeginExportaTransacoesAcumuladas);
            }
            if ((this.onEndExportaTransacoesAcumuladasDelegate == null)) {
                this.onEndExportaTransacoesAcumuladasDelegate = new EndOperationDelegate(this.OnEndExportaTransacoesAcumuladas);
            }
            if ((this.onExportaTransacoesAcumuladasCompletedDelegate == null)) {
                this.onExportaTransacoesAcumuladasCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaTransacoesAcumuladasCompleted);
            }
            // Example: loja = 12 is boxed into the array here and cast back to the int 12 in
            // OnBeginExportaTransacoesAcumuladas before it reaches Begin.
            this.InvokeAsync(this.onBeginExportaTransacoesAcumuladasDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaTransacoesAcumuladasDelegate, this.onExportaTransacoesAcumuladasCompletedDelegate, userState);
        }
        
        /// <summary>
        /// The array type comes from the MGV7.Comuns.TOs namespace, while the status type comes
        /// from MGV6.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra1(out Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtras1, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra1(out campoExtras1, palavraChave, loja);
        }
        
        /// <summary>
        /// Asynchronous start for CampoExtra1; pair it with EndExportaCampoExtra1.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaCampoExtra1(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaCampoExtra1(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the CampoExtra1 call and fills campoExtras1; calling it before the call has
        /// finished blocks the thread.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra1(out Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtras1, System.IAsyncResult result) {
            return base.Channel.EndExportaCampoExtra1(out campoExtras1, result);
        }
        /// <summary>
        /// Casts the two arguments back in the order ExportaCampoExtra1Async packed them.
        /// </summary>
        private System.IAsyncResult OnBeginExportaCampoExtra1(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaCampoExtra1(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Returns {campoExtras1, retorno}, so ExportaCampoExtra1CompletedEventArgs gets the array
        /// at index 0 and the status at index 1.
        /// </summary>
        private object[] OnEndExportaCampoExtra1(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtras1;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaCampoExtra1(out campoExtras1, result);
            return new object[] {
                    campoExtras1,
                    retorno};
        }
        
        /// <summary>
        /// Completion callback for CampoExtra1; it does nothing when ExportaCampoExtra1Completed
        /// has no handlers.
        /// </summary>
        private void OnExportaCampoExtra1Completed(object state) {
            if ((this.ExportaCampoExtra1Completed != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaCampoExtra1Completed(this, new ExportaCampoExtra1CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// userState defaults to null.
        /// </summary>
        public void ExportaCampoExtra1Async(string palavraChave, int loja) {
            this.ExportaCampoExtra1Async(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based start for CampoExtra1. It returns at once, and the outcome is delivered to
        /// ExportaCampoExtra1Completed.
        /// </summary>
        public void ExportaCampoExtra1Async(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaCampoExtra1Delegate == null)) {
                this.onBeginExportaCampoExtra1Delegate = new BeginOperationDelegate(this.OnBeginExportaCampoExtra1);
            }
            if ((this.onEndExportaCampoExtra1Delegate == null)) {
                this.onEndExportaCampoExtra1Delegate = new EndOperationDelegate(this.OnEndExportaCampoExtra1);
            }
            if ((this.onExportaCampoExtra1CompletedDelegate == null)) {
                this.onExportaCampoExtra1CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaCampoExtra1Completed);
            }
            // InvokeAsync starts the operation and calls OnEndExportaCampoExtra1 when the channel
            // finishes it. It then posts OnExportaCampoExtra1Completed with the packed results and
            // userState.
            this.InvokeAsync(this.onBeginExportaCampoExtra1Delegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaCampoExtra1Delegate, this.onExportaCampoExtra1CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous CampoExtra2 export; the array type again comes from MGV7.Comuns.TOs.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra2(out Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtras2, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra2(out campoExtras2, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts CampoExtra2 without blocking the caller.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaCampoExtra2(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaCampoExtra2(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Ends CampoExtra2, returning the status and filling campoExtras2.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra2(out Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtras2, System.IAsyncResult result) {
            return base.Channel.EndExportaCampoExtra2(out campoExtras2, result);
        }
        /// <summary>
        /// Index 0 is palavraChave and index 1 is loja, as built in ExportaCampoExtra2Async.
        /// </summary>
        private System.IAsyncResult OnBeginExportaCampoExtra2(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaCampoExtra2(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// If EndExportaCampoExtra2 throws, this method never returns, and the completion args
        /// carry the error with null Results.
        /// </summary>
        private object[] OnEndExportaCampoExtra2(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtras2;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaCampoExtra2(out campoExtras2, result);
            return new object[] {
                    campoExtras2,
                    retorno};
        }
        
        /// <summary>
        /// Converts the generic completion args into ExportaCampoExtra2CompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnExportaCampoExtra2Completed(object state) {
            if ((this.ExportaCampoExtra2Completed != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaCampoExtra2Completed(this, new ExportaCampoExtra2CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaCampoExtra2Async(string palavraChave, int loja) {
            this.ExportaCampoExtra2Async(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Sets up the delegates lazily, then queues the call with InvokeAsync, following the same
        /// steps as the other operations.
        /// </summary>
        public void ExportaCampoExtra2Async(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaCampoExtra2Delegate == null)) {
                this.onBeginExportaCampoExtra2Delegate = new BeginOperationDelegate(this.OnBeginExportaCampoExtra2);
            }
            if ((this.onEndExportaCampoExtra2Delegate == null)) {
                this.onEndExportaCampoExtra2Delegate = new EndOperationDelegate(this.OnEndExportaCampoExtra2);
            }
            if ((this.onExportaCampoExtra2CompletedDelegate == null)) {
                this.onExportaCampoExtra2CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaCampoExtra2Completed);
            }
            // Packs {palavraChave, loja}; this order is the only agreement between this call and
            // OnBeginExportaCampoExtra2.
            this.InvokeAsync(this.onBeginExportaCampoExtra2Delegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaCampoExtra2Delegate, this.onExportaCampoExtra2CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous CampoExtra3 export, with CampoExtra3TO taken from MGV7.Comuns.TOs.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra3(out Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtras3, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra3(out campoExtras3, palavraChave, loja);
        }
        
        /// <summary>
        /// Begins CampoExtra3; the callback receives the IAsyncResult that must be passed to
        /// EndExportaCampoExtra3.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaCampoExtra3(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaCampoExtra3(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Ends CampoExtra3, yielding campoExtras3 together with the ERetornoExp status.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra3(out Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtras3, System.IAsyncResult result) {
            return base.Channel.EndExportaCampoExtra3(out campoExtras3, result);
        }
        /// <summary>
        /// Unboxes loja; a boxed value that is not an int would throw InvalidCastException at the
        /// cast below.
        /// </summary>
        private System.IAsyncResult OnBeginExportaCampoExtra3(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaCampoExtra3(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Packs the array, then the status, for ExportaCampoExtra3CompletedEventArgs.
        /// </summary>
        private object[] OnEndExportaCampoExtra3(System.IAsyncResult result) {
            Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtras3;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaCampoExtra3(out campoExtras3, result);
            return new object[] {
                    campoExtras3,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaCampoExtra3Completed on the captured context, provided a handler is
        /// attached.
        /// </summary>
        private void OnExportaCampoExtra3Completed(object state) {
            if ((this.ExportaCampoExtra3Completed != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaCampoExtra3Completed(this, new ExportaCampoExtra3CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaCampoExtra3Async(string palavraChave, int loja) {
            this.ExportaCampoExtra3Async(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based start for CampoExtra3. The outcome arrives through
        /// ExportaCampoExtra3Completed.
        /// </summary>
        public void ExportaCampoExtra3Async(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaCampoExtra3Delegate == null)) {
                this.onBeginExportaCampoExtra3Delegate = new BeginOperationDelegate(this.OnBeginExportaCampoExtra3);
            }
            if ((this.onEndExportaCampoExtra3Delegate == null)) {
                this.onEndExportaCampoExtra3Delegate = new EndOperationDelegate(this.OnEndExportaCampoExtra3);
            }
            if ((this.onExportaCampoExtra3CompletedDelegate == null)) {
                this.onExportaCampoExtra3CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaCampoExtra3Completed);
            }
            // Worked case: ExportaCampoExtra3Async("p", 0) sends {"p", 0} with a null userState.
            // loja 0 passes through unchanged, since no range check is made here.
            this.InvokeAsync(this.onBeginExportaCampoExtra3Delegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaCampoExtra3Delegate, this.onExportaCampoExtra3CompletedDelegate, userState);
        }
        
        /// <summary>
        /// CampoExtra4TO comes from MGV6.Comuns.TOs, unlike the CampoExtra1 to CampoExtra3 types
        /// above.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra4(out Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtras4, string palavraChave, int loja) {
            return base.Channel.ExportaCampoExtra4(out campoExtras4, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts CampoExtra4 asynchronously; pair it with EndExportaCampoExtra4.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaCampoExtra4(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaCampoExtra4(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until CampoExtra4 completes, then fills campoExtras4.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra4(out Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtras4, System.IAsyncResult result) {
            return base.Channel.EndExportaCampoExtra4(out campoExtras4, result);
        }
        /// <summary>
        /// Same two-argument unpacking: string at index 0, int at index 1.
        /// </summary>
        private System.IAsyncResult OnBeginExportaCampoExtra4(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaCampoExtra4(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Returns the array first and the status second.
        /// </summary>
        private object[] OnEndExportaCampoExtra4(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtras4;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaCampoExtra4(out campoExtras4, result);
            return new object[] {
                    campoExtras4,
                    retorno};
        }
        
        /// <summary>
        /// Completion callback for CampoExtra4; it forwards ClientBase's args unchanged into the
        /// typed args.
        /// </summary>
        private void OnExportaCampoExtra4Completed(object state) {
            if ((this.ExportaCampoExtra4Completed != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaCampoExtra4Completed(this, new ExportaCampoExtra4CompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaCampoExtra4Async(string palavraChave, int loja) {
            this.ExportaCampoExtra4Async(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based CampoExtra4 start; the delegates are created only on the first call.
        /// </summary>
        public void ExportaCampoExtra4Async(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaCampoExtra4Delegate == null)) {
                this.onBeginExportaCampoExtra4Delegate = new BeginOperationDelegate(this.OnBeginExportaCampoExtra4);
            }
            if ((this.onEndExportaCampoExtra4Delegate == null)) {
                this.onEndExportaCampoExtra4Delegate = new EndOperationDelegate(this.OnEndExportaCampoExtra4);
            }
            if ((this.onExportaCampoExtra4CompletedDelegate == null)) {
                this.onExportaCampoExtra4CompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaCampoExtra4Completed);
            }
            // Queues the call by giving the three cached delegates and the argument array to
            // InvokeAsync.
            this.InvokeAsync(this.onBeginExportaCampoExtra4Delegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaCampoExtra4Delegate, this.onExportaCampoExtra4CompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous export of InformacaoExtraTO records into informacoesExtras.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaInformacaoExtra(out Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacoesExtras, string palavraChave, int loja) {
            return base.Channel.ExportaInformacaoExtra(out informacoesExtras, palavraChave, loja);
        }
        
        /// <summary>
        /// Begins the InformacaoExtra call; asyncState is returned to the caller through the
        /// IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaInformacaoExtra(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaInformacaoExtra(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the InformacaoExtra call started by the matching Begin and yields
        /// informacoesExtras.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaInformacaoExtra(out Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacoesExtras, System.IAsyncResult result) {
            return base.Channel.EndExportaInformacaoExtra(out informacoesExtras, result);
        }
        /// <summary>
        /// Reads palavraChave and loja back from the array packed in ExportaInformacaoExtraAsync.
        /// </summary>
        private System.IAsyncResult OnBeginExportaInformacaoExtra(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaInformacaoExtra(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Wraps the results as {informacoesExtras, retorno} for the completion step.
        /// </summary>
        private object[] OnEndExportaInformacaoExtra(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacoesExtras;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaInformacaoExtra(out informacoesExtras, result);
            return new object[] {
                    informacoesExtras,
                    retorno};
        }
        
        /// <summary>
        /// Raises ExportaInformacaoExtraCompleted with typed args, skipping the call when nobody is
        /// subscribed.
        /// </summary>
        private void OnExportaInformacaoExtraCompleted(object state) {
            if ((this.ExportaInformacaoExtraCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaInformacaoExtraCompleted(this, new ExportaInformacaoExtraCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaInformacaoExtraAsync(string palavraChave, int loja) {
            this.ExportaInformacaoExtraAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Non-blocking start; the call's failures appear as Error on the Completed args rather
        /// than as exceptions thrown here.
        /// </summary>
        public void ExportaInformacaoExtraAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaInformacaoExtraDelegate == null)) {
                this.onBeginExportaInformacaoExtraDelegate = new BeginOperationDelegate(this.OnBeginExportaInformacaoExtra);
            }
            if ((this.onEndExportaInformacaoExtraDelegate == null)) {
                this.onEndExportaInformacaoExtraDelegate = new EndOperationDelegate(this.OnEndExportaInformacaoExtra);
            }
            if ((this.onExportaInformacaoExtraCompletedDelegate == null)) {
                this.onExportaInformacaoExtraCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaInformacaoExtraCompleted);
            }
            // The same delegate fields are reused on every later call to this operation.
            this.InvokeAsync(this.onBeginExportaInformacaoExtraDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaInformacaoExtraDelegate, this.onExportaInformacaoExtraCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous export of InformacaoNutricionalTO records; the caller's thread waits for the
        /// reply.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaInformacaoNutricional(out Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, string palavraChave, int loja) {
            return base.Channel.ExportaInformacaoNutricional(out informacoesNutricionais, palavraChave, loja);
        }
        
        /// <summary>
        /// Starts the InformacaoNutricional call in the IAsyncResult style.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginExportaInformacaoNutricional(string palavraChave, int loja, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginExportaInformacaoNutricional(palavraChave, loja, callback, asyncState);
        }
        
        /// <summary>
        /// Completes it and fills informacoesNutricionais.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaInformacaoNutricional(out Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, System.IAsyncResult result) {
            return base.Channel.EndExportaInformacaoNutricional(out informacoesNutricionais, result);
        }
        /// <summary>
        /// Unpacks the two arguments in the fixed order string, then int.
        /// </summary>
        private System.IAsyncResult OnBeginExportaInformacaoNutricional(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string palavraChave = ((string)(inValues[0]));
            int loja = ((int)(inValues[1]));
            return this.BeginExportaInformacaoNutricional(palavraChave, loja, callback, asyncState);
        }
        /// <summary>
        /// Returns {informacoesNutricionais, retorno} as e.Results.
        /// </summary>
        private object[] OnEndExportaInformacaoNutricional(System.IAsyncResult result) {
            Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais;
            Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp retorno = this.EndExportaInformacaoNutricional(out informacoesNutricionais, result);
            return new object[] {
                    informacoesNutricionais,
                    retorno};
        }
        
        /// <summary>
        /// Completion callback that builds ExportaInformacaoNutricionalCompletedEventArgs for
        /// subscribers.
        /// </summary>
        private void OnExportaInformacaoNutricionalCompleted(object state) {
            if ((this.ExportaInformacaoNutricionalCompleted != null)) {
                System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IMGVService>.InvokeAsyncCompletedEventArgs)(state));
                this.ExportaInformacaoNutricionalCompleted(this, new ExportaInformacaoNutricionalCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ExportaInformacaoNutricionalAsync(string palavraChave, int loja) {
            this.ExportaInformacaoNutricionalAsync(palavraChave, loja, null);
        }
        
        /// <summary>
        /// Event-based start: it caches the delegates, then hands them to InvokeAsync.
        /// </summary>
        public void ExportaInformacaoNutricionalAsync(string palavraChave, int loja, object userState) {
            if ((this.onBeginExportaInformacaoNutricionalDelegate == null)) {
                this.onBeginExportaInformacaoNutricionalDelegate = new BeginOperationDelegate(this.OnBeginExportaInformacaoNutricional);
            }
            if ((this.onEndExportaInformacaoNutricionalDelegate == null)) {
                this.onEndExportaInformacaoNutricionalDelegate = new EndOperationDelegate(this.OnEndExportaInformacaoNutricional);
            }
            if ((this.onExportaInformacaoNutricionalCompletedDelegate == null)) {
                this.onExportaInformacaoNutricionalCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnExportaInformacaoNutricionalCompleted);
            }
            // userState is passed through unchanged and comes back as UserState on the Completed
            // args.
            this.InvokeAsync(this.onBeginExportaInformacaoNutricionalDelegate, new object[] {
                        palavraChave,
                        loja}, this.onEndExportaInformacaoNutricionalDelegate, this.onExportaInformacaoNutricionalCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Synchronous export of DepartamentoTO records from MGV7.Comuns.TOs. The caller's thread
        /// waits for the reply, and any channel exception reaches the caller directly.
        /// </summary>
        public Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaDepartamento(out Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, string palavraChave, int loja) {
            return base.Channel.ExportaDepartamento(out departamentos, palavraChave, loja);
        }
    }
}
